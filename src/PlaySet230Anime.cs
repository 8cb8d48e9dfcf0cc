using UnityEngine;

/// <summary>
/// Scene 230: the topic reveal and line 4; Play230Timer ends it.
/// </summary>
public class PlaySet230Anime : MonoBehaviour {

	public PlayFukidashiB pfbCs;
	PlaySet240Anime pa240Cs;

	void Start () {
		pa240Cs = GetComponent<PlaySet240Anime>();
	}

	public void SetStart () {
		Stc.animeSceneNo = 230;
		pfbCs.MoveIn();
	}

	public void SetEnd () {
		pa240Cs.SetStart();
	}
}
