using UnityEngine;

/// <summary>
/// Scene 220: line 3 while the camera turns round the principal.
/// </summary>
public class PlaySet220Anime : MonoBehaviour {

	PlayAnimeCon paConCs;
	PlaySet230Anime pa230Cs;

	void Start () {
		paConCs = GetComponent<PlayAnimeCon>();
		pa230Cs = GetComponent<PlaySet230Anime>();
	}

	public void SetStart () {
		Stc.animeSceneNo = 220;
		paConCs.AnimeRotationVertical(0, 1.2f, 2, 0, 150, 0, -6, 2.5f, 210, 1);
		paConCs.pfaCs.MoveIn(0);
	}

	public void SetEnd () {
		pa230Cs.SetStart();
	}
}
