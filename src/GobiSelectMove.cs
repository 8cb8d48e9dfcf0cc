/*
 * Drives one option of the picker. MoveIn and MoveOut tween the option in local space to a target
 * given relative to the canvas. PushSelect writes the chosen ending into Stc and asks the owning
 * Gobi to close. Gobi calls MoveIn and MoveOut on two instances, and cvRect must be assigned
 * before either runs.
 */
using UnityEngine;
using UnityEngine.UI;

public class GobiSelectMove : MonoBehaviour {

    public RectTransform cvRect;

    RectTransform rectTrs;

    float scw, sch;

    public Text gobiText;

    public Gobi gseSc;



    public MyAudio sound105;


    // Use this for initialization
    void Start () {
        rectTrs = GetComponent<RectTransform>();
    }

    //========================= Move ======================

    public void MoveIn(float x, float y)
    {
        rectTrs.localScale = new Vector3(1, 1, 1);

        scw = cvRect.sizeDelta.x;
        sch = cvRect.sizeDelta.y;

        // This is the anchor's offset from the canvas centre. For example, a canvas width of 800
        // with anchorMax.x 1 gives 800 - 400 = 400, so x 186 tweens to local x 586.
        float tmpax = scw * rectTrs.anchorMax.x - scw * 0.5f;
        float tmpay = sch * rectTrs.anchorMax.y - sch * 0.5f;

        iTween.MoveTo(this.gameObject, iTween.Hash("x", tmpax+x, "y", tmpay + y, "z", 0, "islocal", true,
                                "time", 0.1f, "easetype", iTween.EaseType.linear));

        iTween.ScaleTo(gameObject, iTween.Hash("y", 1, "islocal", true,
                                "time", 0.1f, "easetype", iTween.EaseType.linear));
    }
    public void MoveOut()
    {
        float tmpx = 186;
        float tmpy = -122;

        rectTrs.localScale = new Vector3(1, 1, 1);

        scw = cvRect.sizeDelta.x;
        sch = cvRect.sizeDelta.y;

        float tmpax = scw * rectTrs.anchorMax.x - scw * 0.5f;
        float tmpay = sch * rectTrs.anchorMax.y - sch * 0.5f;

        iTween.MoveTo(this.gameObject, iTween.Hash("x", tmpax+tmpx, "y", tmpay + tmpy, "z", 0, "islocal", true,
                                "time", 0.1f, "easetype", iTween.EaseType.linear));

        // MoveOutEnd runs only after the collapse to y scale 0 finishes, so the option stays
        // visible while it shrinks.
        iTween.ScaleTo(gameObject, iTween.Hash("y", 0, "islocal", true,
                        "time", 0.1f, "easetype", iTween.EaseType.linear
                        ,"oncomplete", "MoveOutEnd","oncompletetarget", gameObject));
    }

    void MoveOutEnd()
    {
        // Leaves the option at anchored x 1000 until the next MoveIn tweens it back.
        rectTrs.anchoredPosition = new Vector2(1000, 0);
    }


    //============================================
    //============================================


    public void PushSelect()
    {
        sound105.Play();
        string selectText = gobiText.text;
        // Compares the option's own label text. Any other text leaves Stc unchanged, but the
        // picker still closes.
        if (selectText == "的事")
        {
            Stc.gobi1 = "的";
            Stc.gobi2 = "的";
            Stc.gobi3 = string.Empty;
        }
        else if (selectText == "的話")
        {
            Stc.gobi1 = "的";
            Stc.gobi2 = "的";
            Stc.gobi3 = string.Empty;
        }
        else if (selectText == "話")
        {
            Stc.gobi1 = string.Empty;
            Stc.gobi2 = "的";
            Stc.gobi3 = "的";
        }
        // GobiSelectEnd re-reads Stc.gobi1, so the new choice appears in the main label.
        gseSc.GobiSelectEnd();

    }

}
