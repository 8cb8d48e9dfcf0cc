/*
 * Drives the result screen and the reset back to the menu. ResultStart begins the no-touch
 * selection and fills the score board. GameEndStartSet repositions the menu buttons against the
 * canvas size, sets shared static state, and restores menu cameras, text and object poses.
 * TORTELIO_BtnCheck may then fly in a collection button using three parallel 0.2 s iTween tweens.
 * Input is blocked by a panel from the start of that animation until the scale tween's completion
 * callback.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlaySet300Result : MonoBehaviour {

	public NoTouchSelect ntssCs;

	public GameObject resultBoard;
	/// <summary>
	/// Cached in Start, so ResultStart must not run before Start.
	/// </summary>
	private ResultBoard rbCs;

	public RectTransform rectStart;
	public RectTransform rectHelp;
	public RectTransform rectSetting;
	public RectTransform rectZukan;
	public RectTransform rectRanking;

	public GameObject MenuCamBox;
	public GameObject MenuKochoCam;
	public GameObject MenuBgCamBox;
	public GameObject MenuBgCam;
	public GameObject menuBgQuad;
	private Transform menuBgQuadTrs;
	public Transform menuKochoMove;
	public Transform menuKochoObj;

	public Image fukidashiAImage;
	public InputField inputText;
	public Text g1t;
	public Text g2t;
	public Text g3t;

	public RectTransform cvRect;
	private float scw;
	private float sch;

	public GameObject tortelioColectionBtn;
	public GameObject noTouchPanel;
	public MyAudio sound107;
	private RectTransform tortelioRect;
	private Image tortelioImage;


	void Start () {
		rbCs = resultBoard.GetComponent<ResultBoard>();
		menuBgQuadTrs = menuBgQuad.GetComponent<Transform>();
	}

	public void ResultStart () {
		ntssCs.NoTouchSelectStart();
		rbCs.ScoreSet();
	}

	/// <summary>
	/// Restores the menu layout and state after a game ends; it reads the canvas size on each call,
	/// so a resized canvas is picked up here.
	/// </summary>
	public void GameEndStartSet () {
		scw = cvRect.sizeDelta.x;
		sch = cvRect.sizeDelta.y;
		// scAncw always works out to 0 and scAnch to minus half the canvas height, so the buttons
		// are laid out from the bottom centre. For a 640x1136 canvas, scAnch is -568 and the start
		// button lands at y = 200 - 568 = -368.
		float scAncw = scw * 0.5f - (scw * 0.5f);
		float scAnch = sch * 0 - (sch * 0.5f);
		rectStart.localPosition = new Vector3( (0) + scAncw,  (200) + scAnch, 0 );
		rectHelp.localPosition = new Vector3( (-155) + scAncw,  (60) + scAnch, 0 );
		rectSetting.localPosition = new Vector3( (-55) + scAncw,  (60) + scAnch, 0 );
		rectZukan.localPosition = new Vector3( (45) + scAncw,  (60) + scAnch, 0 );
		rectRanking.localPosition = new Vector3( (145) + scAncw,  (60) + scAnch, 0 );
		// Both static values are read elsewhere; only the numbers written here are shown.
		InputFieldManager.checkNo = 3;
		CamMainBox.flagNo = 1;
		//申し送り初期
		inputText.text = string.Empty;
		// The displayed texts and the matching Stc.gobi values are reset together so the screen
		// and the shared state agree; the third text shows a value but its Stc field is set empty.
		g1t.text = "的事";
		Stc.gobi1 = "的";
		g2t.text = "的事";
		Stc.gobi2 = "的";
		g3t.text = "話";
		Stc.gobi3 = string.Empty;
		// Each pair switches off a camera object and switches on its box object before the
		// background quad and figure are put back to fixed local poses.
		MenuKochoCam.SetActive(false);
		MenuCamBox.SetActive(true);
		MenuBgCam.SetActive(false);
		MenuBgCamBox.SetActive(true);
		menuBgQuadTrs.localPosition = new Vector3(0 , 12 , 14.26f);
		fukidashiAImage.color = new Color(1 ,1 ,1 ,1);
		menuKochoMove.localPosition = new Vector3(0.6f , -1.2f , 3.5f);
		menuKochoObj.localEulerAngles = Vector3.zero;
	}

	public void TORTELIO_BtnCheck () {
		// All three conditions must hold at once; any other flag or mode combination leaves the
		// button hidden.
		if( TORTELIO_Manager.tortelioFlag && TORTELIO_Manager.tortelioMode == 1 && TORTELIO_Manager.tortelioModeCopy == 0 ) {
			TORTELIO_BtnMoveIn();
		}
	}

	private void TORTELIO_BtnMoveIn () {
		Debug.Log("初登场");
		// The no-touch panel blocks input until the move-in tween ends; TORTELIO_BtnMoveInEnd hides
		// it again.
		noTouchPanel.SetActive(true);
		tortelioColectionBtn.SetActive(true);
		// Components are fetched here, not in Start, because the button object is only activated
		// on the line above.
		tortelioRect = tortelioColectionBtn.GetComponent<RectTransform>();
		tortelioImage = tortelioColectionBtn.GetComponent<Image>();
		scw = cvRect.sizeDelta.x;
		sch = cvRect.sizeDelta.y;
		// anw and anh are minus half the canvas width and height, so the target is measured from
		// the bottom-left corner. On a 640x1136 canvas, the button moves to (48 - 320, 60 - 568) =
		// (-272, -508).
		float anw = scw * (0) - (scw * .5f);
		float anh = sch * (0) - (sch * .5f);
		// The button starts at the canvas centre, twenty times its size and fully transparent. It
		// then fades, moves and shrinks to scale 1, all over the same 0.2 s.
		tortelioRect.localPosition = new Vector2(0 , 0);
		tortelioRect.localScale = new Vector2(20,20);
		tortelioImage.color = new Color(1,1,1,0);
		iTween.ValueTo(tortelioColectionBtn ,iTween.Hash( "from" ,0 , "to" ,1 , "time" ,0.2f , "easetype" ,iTween.EaseType.linear , "onupdate" ,"TORTELIO_FadeUpdate" , "onupdatetarget" ,gameObject , "oncomplete" ,"TORTELIO_FadeEnd" , "oncompletetarget" ,gameObject ));
		iTween.MoveTo(tortelioColectionBtn ,iTween.Hash( "x" ,48 + anw , "y" ,60+ anh , "islocal" ,true , "time" ,0.2f , "easetype" ,iTween.EaseType.linear));
		// Only this tween's completion ends the sequence, because it unblocks input and plays the
		// sound.
		iTween.ScaleTo(tortelioColectionBtn ,iTween.Hash( "x" ,1 , "y" ,1 , "islocal" ,true , "time" ,0.2f , "easetype" ,iTween.EaseType.linear , "oncomplete" ,"TORTELIO_BtnMoveInEnd" , "oncompletetarget" ,gameObject ));
	}

	/// <summary>
	/// Receives the 0-to-1 value from the ValueTo tween on each frame and uses it as alpha.
	/// </summary>
	private void TORTELIO_FadeUpdate (float value) {
		tortelioImage.color = new Color(1 , 1 ,1 ,value);
	}

	private void TORTELIO_FadeEnd () {
	}

	private void TORTELIO_BtnMoveInEnd () {
		sound107.Play();
		noTouchPanel.SetActive(false);
	}
}
