/*
 * Back button on the result screen: MoveIn slides it in from the right, Close parks it, and
 * GameBack returns to play behind a black fade. The fade is a two-step iTween chain on blackPanel
 * whose callbacks come to this object. Alpha goes from 0 to 1 in 0.3 s, FadeInEnd resets while the
 * screen is fully black, alpha returns from 1 to 0 after a 0.3 s hold, and FadeInEnd2 hides the
 * panel. Start must run before MoveIn or GameBack, which use the cached rect and image.
 */
using UnityEngine;
using UnityEngine.UI;
//--------------------------------------------------------------
public class BtnResultBack : MonoBehaviour
{
    RectTransform thisRect;
    public RectTransform cvRect;
    float scw;
    float sch;

    public ResultBoard resultboard;
    public BtnResultMirror btnMirror;
    public GameObject blackPanel;
    Image bpImage;
    public GameObject noTouchSelect;
    public PlaySet300Result ps300Cs;
    public MyAudio sound108;
    public ADNW_Manager adnwManaCs;
    //--------------------------------------------------------------
    void Start ()
    {
        thisRect = this.GetComponent<RectTransform>();
        bpImage = blackPanel.GetComponent<Image>();
    }
    //--------------------------------------------------------------
    public void MoveIn()
    {
        scw = cvRect.sizeDelta.x;
        sch = cvRect.sizeDelta.y;
        // Converts the anchorMax point to a position relative to the canvas centre. With a
        // 750-wide canvas and anchorMax.x = 1, vx = 750 - 375 = 375, so the button starts at 575
        // and slides to 325.
        float vx = scw * thisRect.anchorMax.x - scw * 0.5f; //左上Anchor中の位置
        float vy = sch * thisRect.anchorMax.y - sch * 0.5f; //左上Anchor中の位置
        thisRect.localPosition = new Vector3(vx+200f, vy+195f, 0f);

        iTween.MoveTo(this.gameObject, iTween.Hash("x", vx-50f, "y", vy+195f, "islocal", true,
                                                   "time", 0.3f, "easetype", iTween.EaseType.linear)); 
    }
    //--------------------------------------------------------------
    public void Close()
    {
        // Parks the button at a fixed local point, not one relative to vx as in MoveIn.
        thisRect.localPosition = new Vector3(2000f, 195f, 0f);
    }
    //--------------------------------------------------------------
    public void GameBack()
    {
        adnwManaCs.ADNW_Adfuri_HideBannerAd(0);
        sound108.Play();
        btnMirror.Close(); Close();
        blackPanel.SetActive(true);
        // Alpha is set to 0 before activation shows, so the panel does not flash before the first
        // update.
        bpImage.color = new Color(0f, 0f, 0f, 0f);
        iTween.ValueTo(blackPanel, iTween.Hash("from", 0, "to", 1, "time", 0.3,
                                                       "easetype", iTween.EaseType.linear,
                                                       "onupdate", "FadeInUpdate", "onupdatetarget", this.gameObject,
                                                       "oncomplete", "FadeInEnd", "oncompletetarget", this.gameObject));
    }
    //--------------------------------------------------------------
    void FadeInUpdate(float value)//引数は必須
    {
        bpImage.color = new Color(0f, 0f, 0f, value); //ブラックoutを引きIN
    }
    //--------------------------------------------------------------
    void FadeInEnd()
    {
        noTouchSelect.SetActive(false);
        // These resets run while the screen is fully black, so the switch back to play is hidden.
        resultboard.ObjectSyoki();
        ps300Cs.GameEndStartSet();
        iTween.ValueTo(blackPanel, iTween.Hash("from", 1, "to", 0, "time", 0.3, "delay", 0.3f,
                                               "easetype", iTween.EaseType.linear,
                                               "onupdate", "FadeInUpdate", "onupdatetarget", this.gameObject,
                                               "oncomplete", "FadeInEnd2", "oncompletetarget", this.gameObject));

    }
    //--------------------------------------------------------------
    void FadeInEnd2()
    {
        blackPanel.SetActive(false);
        ps300Cs.TORTELIO_BtnCheck();
    }
    //--------------------------------------------------------------
}
