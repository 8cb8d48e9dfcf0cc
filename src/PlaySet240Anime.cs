using UnityEngine;

/// <summary>
/// Scene 240: lines 5 and 6 as the camera pulls back; starts the topic's events and the coten check.
/// </summary>
public class PlaySet240Anime : MonoBehaviour {

	public GameObject zawazawaObj;
	public MyAudio soundZawazawa;
	public Event_GogogoMain gogogoCs;

	PlayAnimeCon paConCs;
	PlaySet250Anime pa250Cs;

	void Start () {
		paConCs = GetComponent<PlayAnimeCon>();
		pa250Cs = GetComponent<PlaySet250Anime>();
	}

	public void SetStart () {
		Stc.animeSceneNo = 240;
		paConCs.AnimeMoveCamBackZ(0, 1.5f, 2, 0, 180, 0, -3, 3.5f, -4, 1);
		paConCs.pfaCs.MoveIn(1);
		//以下、PLAYMAKERのキー要素
		if (Stc.eventKey == 4) {
			zawazawaObj.SetActive(true);
			soundZawazawa.Play();
		}
		if (Stc.eventKey == 102) {
			gogogoCs.MoveIn();
		}
		if (Stc.cotenNo == 1) {
			Stc.cotenObjCheckFlag = true;
		}
	}

	public void SetEnd () {
		pa250Cs.SetStart();
	}

	public void Event_ZawazawaStop () {
		zawazawaObj.SetActive(false);
		soundZawazawa.Stop();
	}

	public void Event_GogogoStop () {
		gogogoCs.MoveStop();
	}
}
