/*
 * Slides this object vertically: MoveIn snaps it to y 800 and tweens it to y 330 over 0.2 s, and
 * MoveOut tweens it back to y 800.
 */
using UnityEngine;

public class KokubanMove : MonoBehaviour {

	RectTransform thisRect;

	void Start()
    {
		thisRect = GetComponent<RectTransform>();

	
	}
	//----------------------------
	public void MoveIn()
    {
		thisRect.localPosition = new Vector3 (0, 800, 0);

		iTween.MoveTo(this.gameObject, iTween.Hash("y", 330, "islocal", true,
			"time", 0.2f, "easetype", iTween.EaseType.linear));

	}

	public void MoveOut()
    {
		iTween.MoveTo(this.gameObject, iTween.Hash("y", 800, "islocal", true,
			"time", 0.2f, "easetype", iTween.EaseType.linear));

	}
	//----------------------------

}
