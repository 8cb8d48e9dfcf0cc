using UnityEngine;

/// <summary>
/// Scene 260: line 8; when a rare student came, the camera shows it under the rare bar.
/// </summary>
public class PlaySet260Anime : MonoBehaviour {

	public RareBar rareBarCs;

	PlayAnimeCon paConCs;
	PlaySet270Anime pa270Cs;

	void Start () {
		paConCs = GetComponent<PlayAnimeCon>();
		pa270Cs = GetComponent<PlaySet270Anime>();
	}

	public void SetStart () {
		Stc.animeSceneNo = 260;
		if (Stc.bonusSetoFlag) {
			if (Stc.bonusSetoSexFlag) {
				paConCs.AnimeRotationRareSetoJyoshi(6.2f, 0.6f, 8, 0, 160, 0, -3, 3, 200, 1);
			} else {
				paConCs.AnimeRotationRareSetoDanshi(4.9f, 1, 8, 0, 160, 0, -3, 3, 200, 1);
			}
			rareBarCs.MoveIn(Stc.rareSetoNo < 5 ? 0 : 1);
			// After the bar has slid in.
			Invoke("RareBarClose", 0.5f);
		} else {
			paConCs.AnimeMoveHorizontal(0, 1.5f, 2, 0, 180, 0, -5, 3, 0.4f, 1);
		}
		paConCs.pfaCs.MoveIn(0);
	}

	void RareBarClose () {
		rareBarCs.Close();
	}

	public void SetEnd () {
		pa270Cs.SetStart();
	}
}
