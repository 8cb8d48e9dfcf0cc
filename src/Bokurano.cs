/*
 * Shows timed lyric lines in a UI Text. KashiDisp starts a 109-second linear iTween value from 0
 * to 109, so each update's value equals the seconds elapsed. KashiDispUpdate compares that value
 * against a running deadline: tm holds when the last line appeared, tt the gap before the next
 * one, and cnt the index of the next line. KashiDispStop, or a new KashiDisp call, stops the tween
 * and clears the text.
 */
using UnityEngine;
using UnityEngine.UI;
//--------------------------------------------------------------
public class Bokurano : MonoBehaviour
{
    public Text kashiText;
    float tm;
    /// <summary>
    /// Sized for 100 lines, but Start fills only entries 0 to 19, and the update reads only those
    /// 20.
    /// </summary>
    string[] kashi = new string[100];
    float tt;
    int cnt;
    //--------------------------------------------------------------
    void Start()
    {
        kashi[00] = "一如既往地";
        kashi[01] = "坐到这个";
        kashi[02] = "舒适的椅子上";
        kashi[03] = "工作也结束了";
        kashi[04] = "风吹进窗缝";
        kashi[05] = "能听见孩子们欢闹的声音子";
        kashi[06] = "能听到……";
        kashi[07] = "啊啊响起六次铃声";
        kashi[08] = "今天就再见拜拜了";
        kashi[09] = "嗯，早会在15小时后……";
        kashi[10] = "能沟通好吗？";
        kashi[11] = "明天说些什么呢";
        kashi[12] = "那个孩子的未来蓝图";
        kashi[13] = "肯定会是有趣的事情";
        kashi[14] = "好好期待着吧";
        kashi[15] = "别睡听我说啊";
        kashi[16] = "啦啦啦……";
        kashi[17] = "我们的老师";
        kashi[18] = "校长老师";
        // The last entry is empty, so its cue blanks the text at the end.
        kashi[19] = "";
        }
    //--------------------------------------------------------------
    public void KashiDisp()
    {
        // Stops any tween still running on this GameObject, so a restart never leaves two timers
        // driving the same text.
        iTween.Stop(this.gameObject);
        kashiText.text = "";
        tm = 0f;
        cnt = 0;
        // Runs past the last cue at 106.76 s, so every line is reached before KashiDispEnd.
        iTween.ValueTo(this.gameObject, iTween.Hash("from", 0, "to", 109, "time", 109f,
                                                    "easetype", iTween.EaseType.linear,
                                                    "onupdate", "KashiDispUpdate", "onupdatetarget", this.gameObject,
                                                    "oncomplete", "KashiDispEnd", "oncompletetarget", this.gameObject));
    }
    //--------------------------------------------------------------
    void KashiDispUpdate(float value) //引数は必須 value-->カウント
    {
        if (cnt == 0) { tt = 18.69f; if (value >= tm + tt) { kashiText.text = kashi[cnt]; ++cnt; tm += tt; } }
        if (cnt == 1) { tt = 2.43f; if (value >= tm + tt) { kashiText.text = kashi[cnt]; ++cnt; tm += tt; } }
        if (cnt == 2) { tt = 2.35f; if (value >= tm + tt) { kashiText.text = kashi[cnt]; ++cnt; tm += tt; } }
        if (cnt == 3) { tt = 4.51f; if (value >= tm + tt) { kashiText.text = kashi[cnt]; ++cnt; tm += tt; } }
        if (cnt == 4) { tt = 2.23f; if (value >= tm + tt) { kashiText.text = kashi[cnt]; ++cnt; tm += tt; } }
        if (cnt == 5) { tt = 2.26f; if (value >= tm + tt) { kashiText.text = kashi[cnt]; ++cnt; tm += tt; } }
        if (cnt == 6) { tt = 8.53f; if (value >= tm + tt) { kashiText.text = kashi[cnt]; ++cnt; tm += tt; } }
        if (cnt == 7) { tt = 4.08f; if (value >= tm + tt) { kashiText.text = kashi[cnt]; ++cnt; tm += tt; } }
        if (cnt == 8) { tt = 4.25f; if (value >= tm + tt) { kashiText.text = kashi[cnt]; ++cnt; tm += tt; } }
        if (cnt == 9) { tt = 5.03f; if (value >= tm + tt) { kashiText.text = kashi[cnt]; ++cnt; tm += tt; } }
        if (cnt == 10) { tt = 4.85f; if (value >= tm + tt) { kashiText.text = kashi[cnt]; ++cnt; tm += tt; } }
        if (cnt == 11) { tt = 4.95f; if (value >= tm + tt) { kashiText.text = kashi[cnt]; ++cnt; tm += tt; } }
        if (cnt == 12) { tt = 4.46f; if (value >= tm + tt) { kashiText.text = kashi[cnt]; ++cnt; tm += tt; } }
        if (cnt == 13) { tt = 4.50f; if (value >= tm + tt) { kashiText.text = kashi[cnt]; ++cnt; tm += tt; } }
        if (cnt == 14) { tt = 4.75f; if (value >= tm + tt) { kashiText.text = kashi[cnt]; ++cnt; tm += tt; } }
        if (cnt == 15) { tt = 4.58f; if (value >= tm + tt) { kashiText.text = kashi[cnt]; ++cnt; tm += tt; } }
        if (cnt == 16) { tt = 5.11f; if (value >= tm + tt) { kashiText.text = kashi[cnt]; ++cnt; tm += tt; } }
        if (cnt == 17) { tt = 9.12f; if (value >= tm + tt) { kashiText.text = kashi[cnt]; ++cnt; tm += tt; } }
        if (cnt == 18) { tt = 4.56f; if (value >= tm + tt) { kashiText.text = kashi[cnt]; ++cnt; tm += tt; } }
        // After this cue cnt is 20, so no row matches for the rest of the tween.
        if (cnt == 19) { tt = 5.52f; if (value >= tm + tt) { kashiText.text = kashi[cnt]; ++cnt; tm += tt; } }
    }
    //--------------------------------------------------------------
    void KashiDispEnd()
    {
    }
    //--------------------------------------------------------------
    public void KashiDispStop()
    {
        iTween.Stop(this.gameObject);
        kashiText.text = "";
    }
    //--------------------------------------------------------------
}
