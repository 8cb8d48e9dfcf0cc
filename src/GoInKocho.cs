using UnityEngine;

/// <summary>
/// Menu principal: once Go sets rotNo to 1, turns round and starts the white fade whose end starts
/// the round (PanelCon eventNo 1).
/// </summary>
public class GoInKocho : MonoBehaviour {

	public static int rotNo = 0;

	public PanelCon panelCon;

	void Update () {
		if (rotNo == 1) {
			rotNo = 0;
			iTween.RotateTo(gameObject, iTween.Hash("y", 180, "islocal", true, "time", 0.6f, "easetype", iTween.EaseType.linear));
			panelCon.FadeWhiteIn(1, 1, 1, 0, 1, 0.5f, 0.3f, true, 1);
		}
	}
}
