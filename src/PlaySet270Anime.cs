using UnityEngine;

/// <summary>
/// Scene 270: lines 9 and 10 and the applause as the talk ends; its end opens the result.
/// </summary>
public class PlaySet270Anime : MonoBehaviour {

	/// <summary>
	/// Set for the whole scene, so the skip button ends the talk through AnimeEndLastSkip.
	/// </summary>
	public static bool lastSkipFlag = false;

	public GameObject skipBtn;
	public Event_Pachi pachiCs;
	public KokubanMove kokubanCs;
	public PlaySet300Result ps300Cs;

	PlayAnimeCon paConCs;

	void Start () {
		paConCs = GetComponent<PlayAnimeCon>();
	}

	public void SetStart () {
		Stc.animeSceneNo = 270;
		lastSkipFlag = true;
		if (Stc.cotenNo == 1) {
			Stc.cotenAnimeFlag = true;
		}
		paConCs.AnimeMoveCamBackZ(0, 1.5f, 2, 0, 180, 0, -4, 4, -6, 1);
		pachiCs.MoveIn();
		paConCs.pfaCs.MoveIn(1);
	}

	public void SetEnd () {
		lastSkipFlag = false;
		skipBtn.SetActive(false);
		pachiCs.MoveStop();
		kokubanCs.MoveOut();
		PlayFukidashiB.eventObjCopy.SetActive(false);
		ps300Cs.ResultStart();
	}
}
