/*
 * Runs the transitions into and out of the encyclopedia screen behind a black panel. MoveIn fades
 * the panel in over 0.6 s, swaps to the encyclopedia camera and backdrop, runs each panel's
 * Setting, then fades the panel out over 0.3 s and opens the ranks panel and title. MoveOut
 * reverses this: it fades in, closes the open panel, resets Stc.zukanModeKey to 9, destroys the
 * rare list objects and restores the main camera, then fades out and unblocks input. Each step
 * starts from the previous tween's oncomplete callback, so the sequence continues only if every
 * tween finishes.
 */
using UnityEngine;
using System.Linq;
using UnityEngine.UI;

public class ZukanCanvas : MonoBehaviour {
	public GameObject backGround;
	public GameObject noTouchPanelObj;
	public GameObject tCanvas;
	public GameObject mainCamBox;
	public GameObject zukanCamBox;
	public GameObject zukanBtnsObj;
	public GameObject zukanBackObj;
	public ZukanRanks zukanRanksCs;
	public ZukanSeizon zukanSeizonCs;
	public ZukanTitle zukanTitleCs;
	public ZukanRareScrollView zukanRareSvCs;

	public ADNW_Manager adnwManaCs;
	public GameObject gameBtnObj;

	Image ntpImg;

	// Use this for initialization
	void Start () {
		// Cached in Start, so MoveIn must not run before Start, because the update callbacks read
		// this image.
		ntpImg = noTouchPanelObj.GetComponent<Image> ();
	}

	public void MoveIn(){
		// On the first entry, when Stc.adfuriFlag is false, the ad manager is activated;
		// MoveInEnd2 then sets the flag, so later entries skip this step.
		if (Stc.adfuriFlag == false) {
			adnwManaCs.ADNW_Adfuri_SetActive (true);
		}
		CamMainBox.flagNo = 0;
		tCanvas.SetActive (false);

		noTouchPanelObj.SetActive (true);
		// The tween runs on the panel object, but its callbacks target this object, which is why
		// the update and end methods live here.
		iTween.ValueTo (noTouchPanelObj,
			iTween.Hash (
				"from", 0,
				"to", 1,
				"time", 0.6f,
				"easetype", iTween.EaseType.linear,

				"onupdate", "MoveInUpdate",
				"onupdatetarget", this.gameObject,
				"oncomplete", "MoveInEnd",
				"oncompletetarget", this.gameObject
			));
	}

	void MoveInUpdate(float value) {
		// Only alpha changes, so the panel stays black while going from clear to opaque.
		ntpImg.color = new Color (0f, 0f, 0f, value);
	}

	void MoveInEnd(){
		backGround.SetActive (true);
		// The camera swap happens while the screen is fully covered.
		mainCamBox.SetActive (false);
		zukanCamBox.SetActive (true);

		zukanRanksCs.Setting ();
		zukanSeizonCs.Setting ();
		zukanRareSvCs.Setting ();

		MoveInFinish ();
	}

	void MoveInFinish(){
		iTween.ValueTo (noTouchPanelObj,
			iTween.Hash (
				"from", 1,
				"to", 0,
				"time", 0.3f,
				"easetype", iTween.EaseType.linear,

				"onupdate", "MoveInUpdate2",
				"onupdatetarget", this.gameObject,
				"oncomplete", "MoveInEnd2",
				"oncompletetarget", this.gameObject
			));
	}

	void MoveInUpdate2(float value) {
		ntpImg.color = new Color (0f, 0f, 0f, value);
	}

	void MoveInEnd2(){
		zukanRanksCs.MoveIn ();
		zukanTitleCs.MoveIn ();
		// The banner is shown only from the second entry on; on the first entry the flag is still
		// false here and is set just after.
		if (Stc.adfuriFlag == true) {
			adnwManaCs.ADNW_Adfuri_ShowBannerAd (0);
		}
		Stc.adfuriFlag = true;
	}

	public void MoveOut(){
		adnwManaCs.ADNW_Adfuri_HideBannerAd (0);
		noTouchPanelObj.SetActive (true);
		// Hides the back and tab buttons before the fade, so they are not shown during the
		// transition.
		zukanBackObj.SetActive (false);
		zukanBtnsObj.SetActive (false);

		iTween.ValueTo (noTouchPanelObj,
			iTween.Hash (
				"from", 0,
				"to", 1,
				"time", 0.6f,
				"easetype", iTween.EaseType.linear,

				"onupdate", "MoveOutUpdate",
				"onupdatetarget", this.gameObject,
				"oncomplete", "MoveOutEnd",
				"oncompletetarget", this.gameObject
			));
	}

	void MoveOutUpdate(float value) {
		ntpImg.color = new Color (0f, 0f, 0f, value);
	}

	void MoveOutEnd(){
		zukanTitleCs.Close ();
		if (Stc.zukanModeKey == 0) {
			zukanRanksCs.Close ();
		} else if (Stc.zukanModeKey == 1) {
			zukanSeizonCs.Close ();
		} else if (Stc.zukanModeKey == 2) {
			zukanRareSvCs.Close (2);
		} else if (Stc.zukanModeKey == 3) {
			zukanRareSvCs.Close (3);
		}
		// 9 matches no tab, so the next PushSelectButtons call with any of 0–3 goes ahead instead
		// of returning early.
		Stc.zukanModeKey = 9;

		// Destroys the first Stc.rareSetoMax and Stc.rareKochoMax entries of the shared static
		// arrays; the array slots themselves are not cleared.
		for (int i = 0; i < Stc.rareSetoMax; i++) {
			Destroy (ZukanRareScrollView.zSetoObjAry [i]);
		}
		for (int i = 0; i < Stc.rareKochoMax; i++) {
			Destroy (ZukanRareScrollView.zKochoObjAry [i]);
		}

		backGround.SetActive (false);
		mainCamBox.SetActive (true);
		zukanCamBox.SetActive (false);
	
		MoveOutFinish ();
	}

	void MoveOutFinish(){
		iTween.ValueTo (noTouchPanelObj,
			iTween.Hash (
				"from", 1,
				"to", 0,
				"time", 0.3f,
				"easetype", iTween.EaseType.linear,

				"onupdate", "MoveOutUpdate2",
				"onupdatetarget", this.gameObject,
				"oncomplete", "MoveOutEnd2",
				"oncompletetarget", this.gameObject
			));
	}

	void MoveOutUpdate2(float value) {
		ntpImg.color = new Color (0f, 0f, 0f, value);
	}

	void MoveOutEnd2(){
		CamMainBox.flagNo = 2;
		tCanvas.SetActive (true);
		// Input is unblocked only once the second fade has ended.
		noTouchPanelObj.SetActive (false);
		// The game button is turned back on only when the platform name is Android.
		if (Application.platform.ToString () == "Android") {
			gameBtnObj.SetActive (true);
		}
	}
}
