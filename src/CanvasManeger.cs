/*
 * Runs the switch between the title screen and the name-entry menu. It caches the scripts on each
 * button and panel in Start, then MenuIn, MenuOut and GoIn move every piece with Move offsets,
 * fade the BGM and toggle the title extras. MenuOut ends by calling GoIn, so the slide-off of menu
 * items and the touch block live in one place shared with the Go button. Timed steps use Invoke so
 * the logo, the student-count text and the end of the touch block appear after the slides.
 */
using UnityEngine;
using UnityEngine.UI;

public class CanvasManeger : MonoBehaviour {

    //タイトルボタン
    public GameObject btnTitleStart;
    /// <summary>
    /// The numbered script fields match the GameObject above each one; Start fills them all, so
    /// every referenced object must carry that component.
    /// </summary>
    private ButtonManager   btn100cs;

    public GameObject btnTitleHelp;
    private ButtonManager   btn101cs;
    
    public GameObject btnTitleSetting;
    private ButtonManager   btn102cs;
    
    public GameObject btnTitleZukan;
    private ButtonManager   btn103cs;
    
    public GameObject btnTitleRanking;
    private ButtonManager   btn104cs;

    public  GameObject  tortelioColectionBtn;

    public GameObject btnMenuBack;
    private ButtonManager   btn200cs;

    public GameObject btnMenuGo;
    private ButtonManager   btn201cs;

    public GameObject btnMenuSubRetry;
    private ObjMove         btn202cs;

    public GameObject btnMenuSubClear;
    private ObjMove         btn203cs;

    public GameObject menuKochoCamBox;
    private CamMenuBox      mkCamBox;

    public GameObject MenuBgCameraBox;
    private CamMbBox        cmbBox;

    public GameObject iptField;
    private InputFieldManager   iptFiledMana;

    public GameObject imgMenuTitle;
    private ObjMove         imtObjMoveCs;

    public GameObject btnMenuGobiA;
    private ObjMove         bmgaMoveCs;
    
    public GameObject NoTouchPanelObj;

    public InputField   inputText;

    //学生数テキスト
    public GameObject   setoKazuTextObj;
    private Text        sktTex;

    //FFボタン
    public GameObject   ffBtnObj;
    /// <summary>
    /// Used only when Stc.onePlayFlag is set.
    /// </summary>
    public HintBtn      hintBtnCs;
    
    public GameObject   titleLogo;
    
    public GameObject   gameBtnObj;

    //【SND】
    public MyAudio   sound105;
    
    public MyAudio   sound200;
    public MyAudio   sound201;
    public MyAudio   sound202;




    // -------------------------------------
    void Start() {

        btn100cs = btnTitleStart.GetComponent< ButtonManager >();
        btn101cs = btnTitleHelp.GetComponent< ButtonManager >();
        btn102cs = btnTitleSetting.GetComponent< ButtonManager >();
        btn103cs = btnTitleZukan.GetComponent< ButtonManager >();
        btn104cs = btnTitleRanking.GetComponent< ButtonManager >();

        btn200cs = btnMenuBack.GetComponent< ButtonManager >();
        btn201cs = btnMenuGo.GetComponent< ButtonManager >();
        btn202cs = btnMenuSubRetry.GetComponent< ObjMove >();
        btn203cs = btnMenuSubClear.GetComponent< ObjMove >();

        imtObjMoveCs = imgMenuTitle.GetComponent< ObjMove >();
        bmgaMoveCs = btnMenuGobiA.GetComponent< ObjMove >();

        iptFiledMana = iptField.GetComponent< InputFieldManager >();
        mkCamBox = menuKochoCamBox.GetComponent< CamMenuBox >();
        cmbBox = MenuBgCameraBox.GetComponent< CamMbBox >();

        sktTex = setoKazuTextObj.GetComponent< Text >();
    }

    // ---------------------------------
    public void NoTouchIn() {
        NoTouchPanelObj.SetActive( true );
    }

    // ---------------------------------
    public void NoTouchOut() {
        NoTouchPanelObj.SetActive( false );
    }

    // ---------------------------------
    private void SetoKazuTextDisp() {

        //ロゴが出ていない時
        if ( !Stc.zogenFirstFlag ) {
            return;
        }

        //setting
        sktTex.text = "学生数: " + Stc.setoTotal.ToString() + "人";
        setoKazuTextObj.SetActive( true );
    }

    // ------------------------------------
    public void MenuIn() {
        NoTouchIn();
        // Input stays blocked for 0.4 s, the same moment the student count appears.
        Invoke( "NoTouchOut", 0.4f );
        Invoke( "SetoKazuTextDisp", 0.4f );

        Stc.titleFfFlag = false;
        // Puts the title spin back to its default in case it was changed while on the title.
        CamMainBox.rotTitleSpeed = -50;

        ffBtnObj.SetActive( false );

        //タイトル(初回)と１年生じゃない時
        if ( Stc.onePlayFlag ) {
            hintBtnCs.MoveIn();
        }

        sound105.Play();

        if ( Stc.soundBgmFlag == 1 ) { 
            // The BGM is lowered, not stopped, over 2 s; track 2 goes to 0.1 and the others to
            // 0.2.
            sound200.FadeVolume( 0, 0.2f, 2.0f );
        }else
        if ( Stc.soundBgmFlag == 2 ) { 
            sound201.FadeVolume( 0, 0.1f, 2.0f );
        }else
        if ( Stc.soundBgmFlag == 3 ) { 
            sound202.FadeVolume( 0, 0.2f, 2.0f );
        }

        mkCamBox.MenuIn();
        cmbBox.MenuIn();

        titleLogo.SetActive( false );
        gameBtnObj.SetActive( false );

        tortelioColectionBtn.SetActive( false );

        // Offsets are from each button's anchor (see ButtonManager.Move), so -200 puts all five
        // title buttons 200 below their anchors.
        btn100cs.Move(0.0f, -200.0f, 0.0f );
        btn101cs.Move(0.0f, -200.0f, 0.0f );
        btn102cs.Move(0.0f, -200.0f, 0.0f );
        btn103cs.Move(0.0f, -200.0f, 0.0f );
        btn104cs.Move(0.0f, -200.0f, 0.0f );

        btn200cs.Move( -50.0f, 54.0f, 0.0f );
        btn201cs.Move( -100.0f, 240.0f, 0.0f );
        iptFiledMana.Move( 0.0f, 0.0f, 0.0f,1);

        imtObjMoveCs.Move( -180.0f, 70.0f, 0.0f );
        bmgaMoveCs.Move( 217.0f, -80.0f, 0.0f );

        // The retry button comes in only when there is a previous text and the clear button only
        // when the field has text; otherwise they stay where GoIn left them.
        if ( Stc.lastText != string.Empty ) {
            btn202cs.Move( 60.0f, -50.0f, 0.0f );
        }
        if ( inputText.text.Length > 0 ) {
            btn203cs.Move( 230.0f, -50.0f, 0.0f );
        }

    }

    // ------------------------------------
    public void MenuOut() {

        mkCamBox.MenuOut();
        cmbBox.MenuOut();

        Stc.titleFfFlag = true;
        ffBtnObj.SetActive( true );
        // The logo and extra buttons return 0.3 s later, after the camera boxes have started
        // moving back.
        Invoke( "TitleDisp", 0.3f );

        // Title layout: Start 200 above its anchor and the other four in a row at y 60, 100 apart
        // from x -155 to 145.
        btn100cs.Move(0.0f, 200.0f, 0.0f );
        btn101cs.Move(-155.0f, 60.0f, 0.0f );
        btn102cs.Move(-55.0f, 60.0f, 0.0f );
        btn103cs.Move(45.0f, 60.0f, 0.0f );
        btn104cs.Move(145.0f, 60.0f, 0.0f );

        if ( Stc.soundBgmFlag == 1 ) { 
            // Restores full volume over 2 s, undoing the dip made in MenuIn.
            sound200.FadeVolume( 1, 1f, 2.0f );
        }else
        if ( Stc.soundBgmFlag == 2 ) { 
            sound201.FadeVolume( 1, 1f, 2.0f );
        }else
        if ( Stc.soundBgmFlag == 3 ) { 
            sound202.FadeVolume( 1, 1f, 2.0f );
        }

        // GoIn moves every menu item off screen and blocks touch, so MenuOut does not do this
        // itself.
        GoIn();
    }

    // ------------------------------------
    public void GoIn() {

        //タイトル(初回)と１年生じゃない時
        if ( Stc.onePlayFlag ) {
            hintBtnCs.Close();
        }

        setoKazuTextObj.SetActive( false );

        // Offsets such as -600 or 1000 push the pieces out of view; the last argument to
        // iptFiledMana.Move is 1 in MenuIn and 0 here.
        btn200cs.Move( 100.0f, 54.0f, 0.0f );
        btn201cs.Move( -600.0f, 240.0f, 0.0f );

        btn202cs.Move( 60.0f, 100.0f, 0.0f );
        btn203cs.Move( 230.0f, 100.0f, 0.0f );
        iptFiledMana.Move( 800.0f, 0.0f, 0.0f,0);

        imtObjMoveCs.Move( -600.0f, 70.0f, 0.0f );
        bmgaMoveCs.Move( 1000.0f, -80.0f, 0.0f );

        NoTouchIn();
        Invoke( "NoTouchOut", 0.4f );
    }

    // ---------------------------------
    private void TitleDisp() {
        titleLogo.SetActive( true );

        //AndroidでフラグがONの時はGAMEボタンを表示
        if (Application.platform.ToString() == "Android") {
            if ( Stc.adfuriFlag ) { 
                gameBtnObj.SetActive( true );
            }
        }

        // The extra collection button shows only when both TORTELIO_Manager values allow it.
        if ( TORTELIO_Manager.tortelioMode == 1 && TORTELIO_Manager.tortelioFlag ) {
            tortelioColectionBtn.SetActive( true );
        }
    }
}
