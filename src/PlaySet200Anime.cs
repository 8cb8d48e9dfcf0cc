using UnityEngine;

/// <summary>
/// Scene 200: the greeting, lines 0 and 1, under a sideways sweep.
/// </summary>
public class PlaySet200Anime : MonoBehaviour {

	PlayAnimeCon paConCs;
	PlaySet210Anime pa210Cs;

	void Start () {
		paConCs = GetComponent<PlayAnimeCon>();
		pa210Cs = GetComponent<PlaySet210Anime>();
	}

	public void SetStart () {
		Stc.animeSceneNo = 200;
		paConCs.AnimeMoveHorizontal(0, 1.5f, 2, 0, 180, 0, -5, 3.5f, 0.4f, 1);
		paConCs.pfaCs.MoveIn(1);
	}

	public void SetEnd () {
		pa210Cs.SetStart();
	}
}
