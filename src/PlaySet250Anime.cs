using UnityEngine;

/// <summary>
/// Scene 250: line 7, then time passes under ScoreTimeFade, whose end (or skip) stops the camera and
/// ends the scene.
/// </summary>
public class PlaySet250Anime : MonoBehaviour {

	public ScoreTimeFade stfCs;

	PlayAnimeCon paConCs;
	PlaySet260Anime pa260Cs;

	void Start () {
		paConCs = GetComponent<PlayAnimeCon>();
		pa260Cs = GetComponent<PlaySet260Anime>();
	}

	public void SetStart () {
		Stc.animeSceneNo = 250;
		// Longer than the fade, which ends the scene.
		paConCs.AnimeMoveHorizontal(0, 2, 8, 10, 180, 0, -12, 6, 1, 1);
		paConCs.pfaCs.MoveIn(0);
		stfCs.FadeIn();
	}

	public void SetEnd () {
		pa260Cs.SetStart();
	}
}
