/*
 * Title-screen button handlers for a Unity scene: each public method logs an analytics event,
 * plays a sound and hands the real work to another component (CanvasManeger for the title/menu
 * swap, BtnSkyView for camera moves, ZukanCanvas, or the speech bubble). The Start, Back and Go
 * handlers also write shared statics (CamMainBox.flagNo, GoInKocho.rotNo) that other scripts read
 * in their own updates. Move is called from CanvasManeger to slide a button to a spot worked out
 * from its anchor and the canvas size. Start must run before any handler, since it caches the
 * canvas manager, both RectTransforms and the bubble component.
 */
using UnityEngine;

public class ButtonManager : MonoBehaviour {

    //キャンバスマネージャー
    public GameObject canvas;
    private CanvasManeger cvMana;

    //メニュー吹き出し
    private MenuFukidashi mfCs;

    //このウィンドウのポジション（計算用）
    private RectTransform cvRect;
    private RectTransform rectTrs;

    //触れないパネル
    public GameObject noTouchPanel;

    //天顔への移動（Canvasからの操作になる）
    public BtnSkyView btnSkyViewCs;

    //図鑑表示
    public ZukanCanvas zukanCanvasCs;

    //【GA】
    public  GoogleAnalytics gaCs;

    //【Snd】
    public  MyAudio sound108;
    public  MyAudio sound114;
    public  MyAudio sound200;
    public  MyAudio sound201;
    public  MyAudio sound202;
    public  MyAudio sound105;

    private float   scw;
    private float   sch;



    // -------------------------------------------------------------------
    void Start () {
        // Both the canvas and the object found by path "TitleCanvas/MenuFukidashi" must exist; if
        // either lookup fails, the later calls on cvMana or mfCs fail.
        cvMana = canvas.GetComponent<CanvasManeger>();
        rectTrs = GetComponent<RectTransform>();

        cvRect = canvas.GetComponent<RectTransform>();
        mfCs = GameObject.Find("TitleCanvas/MenuFukidashi").GetComponent<MenuFukidashi>();

        string objName = gameObject.name;

        // The five title buttons are hidden as soon as they start; this is decided by the
        // GameObject name, so renaming one in the scene changes whether it is hidden.
        if ( objName == "BtnTitleStart" || objName == "BtnTitleHelp"    || 
             objName == "BtnTitleSetting" || objName == "BtnTitleZukan" || 
             objName == "BtnTitleRanking" ) {
            gameObject.SetActive(false);
        }
    }

    // -------------------------------------------------------------------
    public  void funcBtnTitleStart() {

        //【GA】
        gaCs.csClient( "OreNoKocho3D", "Title_Main", "Start" );

        // Setting flagNo to 0 stops the idle rotation that CamMainBox.Update runs while flagNo is
        // 2.
        CamMainBox.flagNo = 0;
        cvMana.MenuIn();
    }

    // -------------------------------------------------------------------
    public  void funcBtnTitleHelp( int value ) {

        //【GA】
        gaCs.csClient( "OreNoKocho3D", "Title_Main", "Help" );


        sound105.Play();

        // The int comes from the button's event binding and goes unchanged to
        // BtnSkyView.CamMoveIn; the Help, Setting and Ranking handlers differ only in their
        // analytics label.
        btnSkyViewCs.CamMoveIn( value );
    }

    // -------------------------------------------------------------------
    public  void funcBtnTitleSetting( int value ) {

        //【GA】
        gaCs.csClient( "OreNoKocho3D", "Title_Main", "Settings" );


        sound105.Play();

        btnSkyViewCs.CamMoveIn( value );
    }



    // -------------------------------------------------------------------
    public  void funcBtnTitleRanking( int value ) {

        //【GA】
        gaCs.csClient( "OreNoKocho3D", "Title_Main", "Ranking" );


        sound105.Play();

        btnSkyViewCs.CamMoveIn( value );
    }



    // -------------------------------------------------------------------
    public  void funcBtnTitleZukan() {

        //【GA】
        gaCs.csClient( "OreNoKocho3D", "Title_Main", "Zukan" );


        sound105.Play();

        zukanCanvasCs.MoveIn();
    }



    // ---------------------------------
    public void funcBtnMenuBack() {
        sound108.Play();

        // Going straight to 2 resumes the rotation without the one-time pose reset that CamMainBox
        // does when flagNo is 1.
        CamMainBox.flagNo = 2;
        mfCs.FukidashiOut();
        cvMana.MenuOut();
    }

    // -------------------------------------------------------------------
    public  void funcBtnMenuGo() {

        //---名前チェック
        if ( InputFieldManager.checkNo == 0 ) {

            //【GA】
            gaCs.csClient( "OreNoKocho3D", "Create", "Go" );

            //bgm stop
            if ( Stc.soundBgmFlag == 1 ) { 
                sound200.FadeStop( 0.0f, 0.4f );
            }else
            if ( Stc.soundBgmFlag == 2 ) { 
                sound201.FadeVolume( 0, 0.0f, 0.4f );
            }else
            if ( Stc.soundBgmFlag == 3 ) { 
                sound202.FadeStop( 0.0f, 0.4f );
            }

            GoInKocho.rotNo = 1;

            mfCs.FukidashiOut();
            cvMana.GoIn();
        }else{
            sound114.Play();

            mfCs.FukidashiIn( InputFieldManager.checkNo );
            GoButtonErrorAnime();
        }
    }

    // ---------------------------------
    // 吹き出しポジション指定
    public void Move(float x, float y, float z) {

        scw = cvRect.sizeDelta.x;
        sch = cvRect.sizeDelta.y;

        // anchorMax is a 0–1 fraction of the canvas, so this finds the anchor point relative to
        // the canvas centre; for a canvas 800 wide and anchorMax.x 1.0 this gives 800*1 - 400 =
        // 400. The caller's x and y are added on top.
        float pX = scw * rectTrs.anchorMax.x - scw * 0.5f;
        float pY = sch * rectTrs.anchorMax.y - sch * 0.5f;
        
        // The tween runs in local space over 0.3 s; z is always sent as 0.
        iTween.MoveTo( gameObject, iTween.Hash(
            "x", pX+x,"y", pY+y,"z", 0, "islocal",true, "time", 0.3f, "easetype", iTween.EaseType.linear
        ));
    }

    // --------------------------------
    // GOボタンエラーアニメ
    private void GoButtonErrorAnime() {
        // The panel stays on for the whole 0.2 s shake so nothing can be pressed again mid-shake;
        // iTween calls GoButtonErrorAnimeEnd by name on this object to turn it off.
        noTouchPanel.SetActive( true );

        iTween.ShakePosition( gameObject, iTween.Hash(
            "x",-10, "time",0.2f,"oncomplete", "GoButtonErrorAnimeEnd", "oncompletetarget",gameObject));
    }
    private void GoButtonErrorAnimeEnd() {
        noTouchPanel.SetActive( false );
    }
}
