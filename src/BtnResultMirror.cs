/*
 * Mirror toggle on the result screen: switches between the full result view and a view that hides
 * the boards and shows WadaiTopText. MirrorSwitch picks MirrorOn or MirrorOff from switchFlag.
 * Each of those sets the flag, the review button, the tweet image mode and the banner ad to match
 * the chosen view. MoveIn and Close place the button the same way BtnResultBack does, with their
 * own offsets.
 */
using UnityEngine;
//--------------------------------------------------------------
public class BtnResultMirror : MonoBehaviour
{
    RectTransform thisRect;
    public RectTransform cvRect;
    float scw;
    float sch;

    public GameObject ScoreBoard;
    public GameObject ResultTitle;
    public GameObject RankBoard;
    public GameObject RankName;
    public GameObject SetoPlusBoard;
    public GameObject WadaiTopText;
    public GameObject BtnResultBack;
    public GameObject NotouchSelect;
    /// <summary>
    /// False at start, meaning the result view is up; only MirrorOn and MirrorOff change it.
    /// </summary>
    bool switchFlag;
    public TwitterCode twCdCs;
    public BtnResultReview reviwCs;
    public GameObject ffBtn;
    public MyAudio sound105;
    public GoogleAnalytics gaCs;
    public ADNW_Manager adnwManaCs;
    //--------------------------------------------------------------
    void Start()
    {
        thisRect = this.GetComponent<RectTransform>();
    }
    //--------------------------------------------------------------
    public void MoveIn()
    {
        scw = cvRect.sizeDelta.x;
        sch = cvRect.sizeDelta.y;
        float vx = scw * thisRect.anchorMax.x - scw * 0.5f; //左上Anchor中の位置
        float vy = sch * thisRect.anchorMax.y - sch * 0.5f; //左上Anchor中の位置
        // Starts 200 to the right of its anchor point and slides 250 left in 0.3 s; y stays 54
        // below the anchor point.
        thisRect.localPosition = new Vector3(vx + 200f, vy-54f, 0f);

        iTween.MoveTo(this.gameObject, iTween.Hash("x", vx - 50f, "y", vy-54f, "islocal", true,
                                                   "time", 0.3f, "easetype", iTween.EaseType.linear));
    }
    //--------------------------------------------------------------
    public void Close()
    {
        // A fixed park point, not relative to the anchor as in MoveIn.
        thisRect.localPosition = new Vector3(1000f, -54f, 0f);
    }
    //--------------------------------------------------------------
    public void MirrorSwitch()
    {
        sound105.Play();
        if (!switchFlag) { MirrorOn(); }
        else { MirrorOff(); }
    }
    //--------------------------------------------------------------
    public void MirrorOn()
    {
        gaCs.csClient("OreNoKocho3D", "Result", "Mirror");
        Stc.ResultMirrorFfFlag = true;
        ffBtn.SetActive(true);
        reviwCs.ReviewActive(false);
        twCdCs.ImageChange(false);
        // A static flag, so the change applies through the class, not only through twCdCs.
        TwitterCode.sceneResultFlag = false;
        switchFlag = true;
        ScoreBoard.SetActive(false);
        ResultTitle.SetActive(false);
        RankBoard.SetActive(false);
        RankName.SetActive(false);
        BtnResultBack.SetActive(false);
        NotouchSelect.SetActive(false);
        WadaiTopText.SetActive(true);
        // SetoPlusBoard takes part only when Stc.setoPlus is non-zero; a zero value leaves it as
        // it is in both views.
        if (Stc.setoPlus != 0){SetoPlusBoard.SetActive(false);}
        adnwManaCs.ADNW_Adfuri_HideBannerAd(0);
    }
    //--------------------------------------------------------------
    public void MirrorOff()
    {
        Stc.ResultMirrorFfFlag = true;
        ffBtn.SetActive(true);
        // Only the return to the result view sets the rotation speed.
        ResultRotation.rotSpeed = 0.02f;
        reviwCs.ReviewActive(true);
        twCdCs.ImageChange(true);
        TwitterCode.sceneResultFlag = true;
        switchFlag = false;
        ScoreBoard.SetActive(true);
        ResultTitle.SetActive(true);
        RankBoard.SetActive(true);
        RankName.SetActive(true);
        BtnResultBack.SetActive(true);
        NotouchSelect.SetActive(true);
        WadaiTopText.SetActive(false);
        if (Stc.setoPlus != 0) { SetoPlusBoard.SetActive(true); }
        adnwManaCs.ADNW_Adfuri_ShowBannerAd(0);
    }
    //--------------------------------------------------------------
}
