/*
 * Start caches the sibling PlayAnimeCon and PlaySet220Anime, so SetStart depends on Start having
 * run, and SetEnd passes control to scene 220's SetStart.
 */
using UnityEngine;

/// <summary>
/// Scene 210: line 2 under a forward move.
/// </summary>
public class PlaySet210Anime : MonoBehaviour {

	PlayAnimeCon paConCs;
	PlaySet220Anime pa220Cs;

	void Start () {
		paConCs = GetComponent<PlayAnimeCon>();
		pa220Cs = GetComponent<PlaySet220Anime>();
	}

	public void SetStart () {
		Stc.animeSceneNo = 210;
		paConCs.AnimeMoveVertical(0, 1, 6, 0, 180, 0, -4, 2.5f, 1, 1);
		paConCs.pfaCs.MoveIn(0);
	}

	public void SetEnd () {
		pa220Cs.SetStart();
	}
}
