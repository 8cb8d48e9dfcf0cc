/*
 * Hidden on Start. MoveIn shows it at local (-45, 150) and bounces it down to y 112 over 0.3 s,
 * and Close hides it at once.
 */
using UnityEngine;

public class HighScore : MonoBehaviour {

	RectTransform thisRect;

	// Use this for initialization
	void Start () {
		thisRect = GetComponent<RectTransform>();
		gameObject.SetActive(false);
	}

	//---------------------------

	public void MoveIn()
	{
		gameObject.SetActive (true);
		thisRect.localPosition = new Vector3 (-45, 150, 0);
		iTween.MoveTo(this.gameObject, iTween.Hash("y", 112, "islocal", true,
			"time", 0.3f, "easetype", iTween.EaseType.easeOutBounce));
	}
	public void Close()
	{
		gameObject.SetActive(false);		
	}
}
