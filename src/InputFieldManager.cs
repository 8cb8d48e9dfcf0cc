/*
 * Watches the InputField on this object every frame and switches the surrounding UI between an
 * editing layout and a normal layout. Update calls InsertOn or InsertOff once per focus change and
 * does nothing while Stc.noTextCheckFlag is set. InsertOff repositions the clear and retry buttons
 * and runs fieldWordCheckStart. That method sets the static checkNo and shows or hides the mfCs
 * balloon, while MojiCount keeps the character counter current.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class InputFieldManager : MonoBehaviour {

	public RectTransform cvRect;
	
	public GameObject bmBackGm;
	public GameObject bmGo;
	
	GameObject select;
	
	bool insertOffFlag;
	bool insertOnFlag;
	
	RectTransform rectTrs;
	
	public static bool inputFirstFlag;
	
	InputField inputText;

	public static int checkNo = 9;
	// 9 未判定 / 1 すべて空白 / 2 改行あり /
	// 3 未入力 / 4 15文字オーバー / 0 問題なし

	public Text txtm;
    public Text txtColor;

    public RectTransform clearRect;
	public RectTransform retryRect;

	bool startRetryFlag;

	public MenuFukidashi mfCs;

	float scw,sch;

	void Start(){
		rectTrs = GetComponent<RectTransform>();
		inputText = GetComponent<InputField>();
	}
	
	
	void Update () {
		if(!Stc.noTextCheckFlag){
			select = EventSystem.current.currentSelectedGameObject;
			if(Application.platform.ToString() == "WindowsEditor"){
				if(select == null){
					// The paired flags make each layout switch run once, not on every frame.
					if(!insertOffFlag){
						InsertOff();
					}
				}
				else if( select.name=="InputField" ){
					if(!insertOnFlag){
						InsertOn();
					}
				}
			}
			else{
				// Outside the editor, editing ends as soon as nothing is selected or the on-screen
				// keyboard is hidden.
				if((select == null) || !TouchScreenKeyboard.visible){
					if(!insertOffFlag){
						InsertOff();
					}
				}
				else if( select.name=="InputField" || TouchScreenKeyboard.visible){
					if(!insertOnFlag){
						InsertOn();
					}
				}
			}
		}
	}
	
	
	void InsertOn(){
		insertOnFlag = true;
		insertOffFlag = false;
		bmBackGm.SetActive(false);
		bmGo.SetActive(false);

		clearRect.anchoredPosition = new Vector2(230,100);
		retryRect.anchoredPosition = new Vector2(230, 100);

		mfCs.FukidashiOut ();

		inputFirstFlag = true;
	}
	
	void InsertOff(){
		insertOnFlag = false;
		insertOffFlag = true;
		bmBackGm.SetActive(true);
		bmGo.SetActive(true);

		// startRetryFlag is false on the first InsertOff, so on that call retry stays at y 100
		// even if Stc.lastText is set.
		if (Stc.lastText != string.Empty && startRetryFlag) {
			retryRect.anchoredPosition = new Vector2 (60, -50);
		} else {
			retryRect.anchoredPosition = new Vector2 (60, 100);
		}
		startRetryFlag = true;

		if (inputText.text.Length > 0) {
			clearRect.anchoredPosition = new Vector2 (230, -50);
		} else {
			clearRect.anchoredPosition = new Vector2 (230, 100);
		}

		fieldWordCheckStart ();
	}
		
	
	public void InputTextIn(){
		
		MojiCount();
		
	}
	
	public void InputTextOut(){
		
		InsertOff();
		
	}

	public void Move(float x, float y, float z, int status)
    {
		scw = cvRect.sizeDelta.x;
		sch = cvRect.sizeDelta.y;

		// Uses the same anchor-to-canvas-centre offset as GobiSelectMove, so x and y are relative
		// to the canvas.
		float tmpax = scw * rectTrs.anchorMax.x - scw * 0.5f;
        float tmpay = sch * rectTrs.anchorMax.y - sch * 0.5f;

        iTween.MoveTo(this.gameObject, iTween.Hash("x", tmpax+x, "y", tmpay+y, "z", 0, "islocal", true,
                                "time", 0.3f, "easetype", iTween.EaseType.linear));

        if (status == 1 && inputText.text.Length > 0)
        {
			fieldWordCheckStart ();
		}
	}


	
	//========================= AndroidCheck ======================

	public void AndroidCheck(){
		inputFirstFlag = true;
		fieldWordCheckStart ();
	}

	public void fieldWordCheckStart()
    {
		MojiCount ();
		// Until InsertOn or AndroidCheck sets inputFirstFlag, only the counter updates and checkNo
		// keeps its old value.
		if (!inputFirstFlag) {
			return;
		}

		checkNo = 9;

		if (inputText.text.Length > 0) {
			int spaceCount = 0;
			for (int i = 0; i < inputText.text.Length; i++) {
				if (Char.IsWhiteSpace (inputText.text, i)) {
					spaceCount++;
				}
			}
			if (spaceCount == inputText.text.Length) {
				checkNo = 1;
			}
		}
			// checkNo 1 for all-whitespace text outranks every later test. Otherwise the checks
			// run in order: line break, then empty, then over 15 characters. So 16 characters that
			// include a line break give 2, not 4.
			if (KaigyoIndex() > -1 && checkNo != 1) {
				checkNo = 2;
			} else if (inputText.text.Length == 0 && checkNo != 1) {
				checkNo = 3;
			} else if (inputText.text.Length > 15 && checkNo != 1) {
				checkNo = 4;
			} else if (checkNo != 1) {
				checkNo = 0;
			}
			if (checkNo == 4) {
				// Only the over-length case opens the balloon, and every other result closes it.
				mfCs.FukidashiIn (checkNo);
			} else {
				mfCs.FukidashiOut ();
			}
	}

	void MojiCount()
    {
		txtm.text = inputText.text.Length.ToString () + "/15字";
		if (inputText.text.Length > 15) {
			txtm.color = new Color (0.9f,0,0, 1);
		} else {
			txtm.color = new Color (0.2f,0.2f,0.2f, 1);
		}
	}

	int KaigyoIndex(){
		// The hyphen-separated hex holds each byte as two digits, so 0A is found only for a
		// line-feed byte. The hex string is also stored in Stc.utf8Text.
		byte[] b = System.Text.Encoding.UTF8.GetBytes(inputText.text);
		Stc.utf8Text = BitConverter.ToString(b);
		return Stc.utf8Text.IndexOf("0A");
	}

	//================================================
}
