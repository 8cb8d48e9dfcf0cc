/*
 * Acts on the static flagNo in Update: 1 starts a looping vertical sway, 2 stops this object's
 * tweens, and flagNo then resets to 0.
 */
using UnityEngine;

public class KochoYure : MonoBehaviour {

	public static int flagNo = 0;  // 0 なし 1 ゆらゆら 2 停止

	void Update () {
		
		if (flagNo == 1) {
			transform.localScale = new Vector3 (1, 1, 1);
			iTween.ScaleTo (gameObject, iTween.Hash ("y", 1.02f, "looptype", iTween.LoopType.pingPong,
			    "time", 0.5f, "easetype", iTween.EaseType.easeInOutSine));
		}
		if (flagNo == 2) {
			iTween.Stop (gameObject);
		}

		flagNo = 0;
	}
}
