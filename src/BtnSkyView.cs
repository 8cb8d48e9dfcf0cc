/*
 * Flies the menu camera rig to an overhead view to show one of three panels, then back again, and
 * handles the ranking panel's buttons. CamMoveIn locks menu input through CamMainBox.flagNo, saves
 * the box and camera rotations, and tweens camBox, pivot and mainCam for tm seconds. CamMoveInEnd
 * then fills and pops in the panel, and CamMoveInEndEnd shows the back button. CamMoveOut reverses
 * the tweens using the saved rotations, unlocks input when the box rotation ends, and reshows
 * tCanvas 0.1 s later.
 */
using UnityEngine;
using UnityEngine.UI;
//--------------------------------------------------------------
public class BtnSkyView : MonoBehaviour
{
    //--パーツ--------
    public GameObject camBox;
    public GameObject pivot;
    public GameObject mainCam;
    /// <summary>
    /// Saved by CamMoveIn and restored by CamMoveOut, so CamMoveOut must follow a CamMoveIn.
    /// </summary>
    Vector3 boxRotV3;
    Vector3 camRotV3;
    public GameObject tCanvas;
    public GameObject backBtn;
    /// <summary>
    /// Indexed by subMode, so the mode passed to CamMoveIn must be 0, 1 or 2.
    /// </summary>
    public GameObject[] panelAry = new GameObject[3];
    RectTransform panelRect;
    //------------------------
    public Sprite spr1; public Sprite spr2;
    public Image[] soudBtnImageAry = new Image[4];
    //------------------------
    public GameObject cloudBoxObj;
    //------------------------
    float tm = 0.4f;
    float tm2 = 0.1f;
    //------------------------
    public Text[] rtAryA = new Text[3];
    public Text[] rtAryB = new Text[3];
    public Text[] rtAryC = new Text[3];
    //------------------------
    bool deleteBtnFlag;
    public GameObject deleteBtnObj;
    public GameObject deletePanelObj;
    public PlayMakerFSM DeleteRankingFsm;
    //------------------------
    public static int[] setoAry = new int[600];
    //--------------------------------------------------------------
    public static int subMode = 0; //0=ゲ－ム説明、1=音楽説明、2=RANKING、
    //--------------------------------------------------------------
    public void CamMoveIn(int mode)
    {
        CamMainBox.flagNo = 0; //ボタン操作不能
        tCanvas.SetActive(false); 
        subMode = mode;
        // Cached for CamMoveInEnd, which scales this panel up from zero.
        panelRect = panelAry[subMode].GetComponent<RectTransform>();
        boxRotV3 = camBox.transform.eulerAngles;
        camRotV3 = mainCam.transform.localEulerAngles;
        // In world space, to match the restore in CamMoveOut.
        iTween.MoveTo(camBox, iTween.Hash("x", -9.1f, "y", 0.15f, "z", 16.43f, "islocal", false,
                                          "time", tm, "easetype", iTween.EaseType.linear)); //isloccalをFalseにすること
        iTween.RotateTo(camBox, iTween.Hash("x", 0, "y", 0, "z", 0, "islocal", false,
                                          "time", tm, "easetype", iTween.EaseType.linear));
        // Lifts the pivot to 58 units and tips it 90 degrees on x, so the zeroed camera looks
        // down.
        iTween.MoveTo(pivot, iTween.Hash("x", 1.1f, "y", 58, "z", -20, "islocal", true,
                                          "time", tm, "easetype", iTween.EaseType.linear));
        iTween.RotateTo(pivot, iTween.Hash("x", 90, "y", 0, "z", 0, "islocal", true,
                                          "time", tm, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(mainCam, iTween.Hash("x", 0, "y", 0, "z", 0, "islocal", true,
                                           "time", tm, "easetype", iTween.EaseType.linear));
        iTween.RotateTo(mainCam, iTween.Hash("x", 0, "y", 0, "z", 0, "islocal", true,
                                           "time", tm, "easetype", iTween.EaseType.linear));
        // Uses the same tm as the tweens, so the panel appears as the flight ends.
        Invoke("CamMoveInEnd",tm);
    }
    //--------------------------------------------------------------
    void CamMoveInEnd()
    {
        if (subMode == 1)
        {
            // A sound flag of 9 passes through unchanged and any other flag shifts down by one.
            // For example, flag 2 highlights button 1, and flag 9 becomes button 3 in
            // SoundBtnImageChenge.
            int bgmNo = Stc.soundBgmFlag;
            if (bgmNo != 9){bgmNo -= 1;}
            SoundBtnImageChenge(bgmNo);
        }
        else if (subMode == 2) { RankingInsert(); }
        panelAry[subMode].SetActive(true);
        // Starts at zero scale, so the ScaleTo grows it to full size over tm2.
        panelRect.localScale = new Vector3(0f, 0f,1f); 
        iTween.ScaleTo(panelAry[subMode], iTween.Hash("x", 1, "y", 1, "islocal", true,
                                           "time", tm2, "easetype", iTween.EaseType.linear,
                                           "oncomplete", "CamMoveInEndEnd", "oncompletetarget", this.gameObject)); 
    }
    //--------------------------------------------------------------
    void CamMoveInEndEnd()
    {
        backBtn.SetActive(true);
        cloudBoxObj.SetActive(true);
        // The delete button appears only after RankingInsert finds a named first entry. Clearing
        // the flag means a later visit with no entries leaves the button hidden.
        if(subMode==2 && deleteBtnFlag){ deleteBtnFlag=false; deleteBtnObj.SetActive(true);}
    }
    //--------------------------------------------------------------
    public void CamMoveOut()
    {
        backBtn.SetActive(false);
        cloudBoxObj.SetActive(false);
        // The panel and its buttons hide at once, before the camera leaves.
        panelAry[subMode].SetActive(false);
        // Position, pivot and camera return to fixed points rather than saved ones; only the two
        // rotations are restored.
        iTween.MoveTo(camBox, iTween.Hash("x", -9.1f, "y", 0.64f, "z", 16.43f, "islocal", false,
                                          "time", tm, "easetype", iTween.EaseType.linear));
        // Only this tween reports completion, so input unlocks when the box rotation ends, while
        // tCanvas waits for the Invoke 0.1 s later.
        iTween.RotateTo(camBox, iTween.Hash("x", boxRotV3.x, "y", boxRotV3.y, "z", boxRotV3.z, "islocal", false,
                                           "time", tm, "easetype", iTween.EaseType.linear,
                                           "oncomplete", "CamMoveOut_iTweenEnd", "oncompletetarget", this.gameObject));
        iTween.MoveTo(pivot, iTween.Hash("x", 0, "y", 6, "z", -6, "islocal", true,
                                          "time", tm, "easetype", iTween.EaseType.linear));
        iTween.RotateTo(pivot, iTween.Hash("x", 0, "y", 0, "z", 0, "islocal", true,
                                          "time", tm, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(mainCam, iTween.Hash("x", 0, "y", 0, "z", -8, "islocal", true,
                                           "time", tm, "easetype", iTween.EaseType.linear));
        iTween.RotateTo(mainCam, iTween.Hash("x", camRotV3.x, "y", camRotV3.y, "z", camRotV3.z, "islocal", true,
                                           "time", tm, "easetype", iTween.EaseType.linear));
        Invoke("CamMoveOutEnd", tm+0.1f);
    }
    //--------------------------------------------------------------
    void CamMoveOut_iTweenEnd()
    {
        CamMainBox.flagNo = 2; //ボタン操作可能
    }
    //--------------------------------------------------------------
    void CamMoveOutEnd()
    {
        tCanvas.SetActive(true);
    }
    //--------------------------------------------------------------
    //雲バルーンのボタン
    //--------------------------------------------------------------
    public void SoundBtnImageChenge(int value)
    {
        int btnNo = value;

        // Value 9 maps to the fourth button. Any other value outside 0 to 3 leaves every button on
        // spr2.
        if (value == 9) { btnNo = 3; }
        for (int ii = 0; ii < 4; ii++)
        {
            if (btnNo == ii) { soudBtnImageAry[ii].sprite = spr1; }
            else { soudBtnImageAry[ii].sprite = spr2; }
        }

    }
    //--------------------------------------------------------------
    public void RankingInsert()
    {
        rtAryA[0].text = Stc.scoAryA[0];
        rtAryB[0].text = Stc.scoAryB[0].ToString();
        rtAryC[0].text = Stc.scoAryC[0].ToString();
        rtAryA[1].text = Stc.scoAryA[1];
        rtAryB[1].text = Stc.scoAryB[1].ToString();
        rtAryC[1].text = Stc.scoAryC[1].ToString();
        rtAryA[2].text = Stc.scoAryA[2];
        rtAryB[2].text = Stc.scoAryB[2].ToString();
        rtAryC[2].text = Stc.scoAryC[2].ToString();
        // "-" marks an empty slot, so only a named first entry enables deletion.
        if (Stc.scoAryA[0] != "-") { deleteBtnFlag = true; }
    }
    //--------------------------------------------------------------
    public void RankingDeleteIn()
    {
        // Back is hidden while the confirm panel is up, so the only ways out are Yes or No.
        deleteBtnObj.SetActive(false);
        backBtn.SetActive(false);
        deletePanelObj.SetActive(true);

    }
    //--------------------------------------------------------------
    public void RankingDeleteGoYes()
    {
        // Clears all three copies of the ranking: the visible texts, the Stc arrays and high
        // score, and the PlayMaker variables. This keeps them matching at "-" and 0.
        rtAryA[0].text ="-";
        rtAryB[0].text = "0";
        rtAryC[0].text = "0";
        rtAryA[1].text = "-";
        rtAryB[1].text = "0";
        rtAryC[1].text = "0";
        rtAryA[2].text = "-";
        rtAryB[2].text = "0";
        rtAryC[2].text = "0";
        Stc.scoAryA[0] = "-";
        Stc.scoAryB[0] = 0;
        Stc.scoAryC[0] = 0;
        Stc.scoAryA[1] = "-";
        Stc.scoAryB[1] = 0;
        Stc.scoAryC[1] = 0;
        Stc.scoAryA[2] = "-";
        Stc.scoAryB[2] = 0;
        Stc.scoAryC[2] = 0;
        DeleteRankingFsm.FsmVariables.GetFsmString("sqScore1Name").Value = "-";
        DeleteRankingFsm.FsmVariables.GetFsmInt("sqScore1Seizon").Value = 0;
        DeleteRankingFsm.FsmVariables.GetFsmInt("sqScore1Total").Value = 0;
        DeleteRankingFsm.FsmVariables.GetFsmString("sqScore2Name").Value = "-";
        DeleteRankingFsm.FsmVariables.GetFsmInt("sqScore2Seizon").Value = 0;
        DeleteRankingFsm.FsmVariables.GetFsmInt("sqScore2Total").Value = 0;
        DeleteRankingFsm.FsmVariables.GetFsmString("sqScore3Name").Value = "-";
        DeleteRankingFsm.FsmVariables.GetFsmInt("sqScore3Seizon").Value = 0;
        DeleteRankingFsm.FsmVariables.GetFsmInt("sqScore3Total").Value = 0;
        Stc.nowHighScore = 0;
        DeleteRankingFsm.FsmVariables.GetFsmInt("sqPlayKey").Value = 2;
        // Unlike No, Yes leaves the delete button hidden.
        backBtn.SetActive(true);        
        deletePanelObj.SetActive(false);
    }
    //--------------------------------------------------------------
    public void RankingDeleteGoNo()
    {
        deleteBtnObj.SetActive(true);
        backBtn.SetActive(true); 
        deletePanelObj.SetActive(false);
    }
    //--------------------------------------------------------------
}
