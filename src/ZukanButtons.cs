/*
 * Switches the encyclopedia between four tabs: 0 is ZukanRanks, 1 is ZukanSeizon, and 2 and 3 are
 * ZukanRareScrollView with that number. Stc.zukanModeKey names the open tab, and pressing a
 * different one closes the title and the current panel, opens the chosen panel and reopens the
 * title. AnimeStart pulses one tab button with a looping iTween and AnimeStop ends it, both
 * through the shared targetRect.
 */
using UnityEngine;
using System.Linq;

public class ZukanButtons : MonoBehaviour {
	public ZukanRanks zukanRanksCs;
	public ZukanSeizon zukanSeizonCs;
	public ZukanRareScrollView zukanRareSvCs;

	public GameObject[] btnObjAry = new GameObject[4];
	GameObject targetObj;
	RectTransform targetRect;

	public ZukanTitle zukanTitleCs;

	public GameObject noTouchBtn;
	public MyAudio snd105Cs;
	public GoogleAnalytics gaCs;

	public void PushSelectButtons(int value){
		// The analytics event is sent and the sound played even when the pressed tab is already
		// open.
		if (value == 0) {
			gaCs.csClient ("OreNoKocho3D", "Title_Zukan", "Rank");
		} else if (value == 1) {
			gaCs.csClient ("OreNoKocho3D", "Title_Zukan", "Seizonritsu");
		} else if (value == 2) {
			gaCs.csClient ("OreNoKocho3D", "Title_Zukan", "RareSeto");
		} else if (value == 3) {
			gaCs.csClient ("OreNoKocho3D", "Title_Zukan", "RareKocho");
		}
		snd105Cs.Play ();
		// Pressing the current tab returns here, so nothing is closed or reopened.
		if (Stc.zukanModeKey == value) {
			return;
		}
		// Activates noTouchBtn before the switch; this class never deactivates it.
		noTouchBtn.SetActive (true);
		// AnimeStop uses the targetRect set by the last AnimeStart, so AnimeStart must have run
		// before any tab switch; the argument passed here is ignored.
		AnimeStop (value);

		zukanTitleCs.Close ();
		// Closes the panel named by the old key; with 9, the value set when the screen is left, no
		// panel matches and none is closed.
		if (Stc.zukanModeKey == 0) {
			zukanRanksCs.Close ();
		} else if (Stc.zukanModeKey == 1) {
			zukanSeizonCs.Close ();
		}else if (Stc.zukanModeKey == 2) {
			zukanRareSvCs.Close (2);
		}else if (Stc.zukanModeKey == 3) {
			zukanRareSvCs.Close (3);
		}

		// This method does not write Stc.zukanModeKey itself.
		if (value == 0) {
			zukanRanksCs.MoveIn ();
		} else if (value == 1) {
			zukanSeizonCs.MoveIn ();
		} else if (value == 2) {
			zukanRareSvCs.MoveIn (2);
		} else if (value == 3) {
			zukanRareSvCs.MoveIn (3);
		}

		zukanTitleCs.MoveIn();
	}

	public void AnimeStart(int value){
		targetObj = btnObjAry [value];
		targetRect = targetObj.GetComponent<RectTransform> ();

		// Pulses the scale between 1.2 and 1.3, taking 0.4 seconds each way and looping until
		// AnimeStop calls iTween.Stop on this object.
		iTween.ValueTo (this.gameObject,
			iTween.Hash (
				"from", 1.2,
				"to", 1.3f,
				"time", 0.4f,
				"looptype", iTween.LoopType.pingPong,
				"easetype", iTween.EaseType.easeInOutSine,

				"onupdate", "AnimeStartUpdate",
				"onupdatetarget", this.gameObject
			));
	}

	void AnimeStartUpdate(float value){
		targetRect.localScale = new Vector3 (value, value, 1f);
	}

	void AnimeStop(int value){
		iTween.Stop (this.gameObject);
		// Resets the scale to 1 so a stopped button does not stay enlarged.
		targetRect.localScale = new Vector3 (1f, 1f, 1f);
	}
}
