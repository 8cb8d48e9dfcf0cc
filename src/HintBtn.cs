/*
 * Hint button that hides itself on Start, unfolds vertically with MoveIn and folds with Close. It
 * deactivates only after the fold tween ends. Pressing it reports an event through gaCs, plays a
 * sound and opens the hint balloon via mfCs.
 */
using UnityEngine;

public class HintBtn : MonoBehaviour {

	public MenuFukidashi mfCs;

	RectTransform thisRect;

	public MyAudio sound105;

	public GoogleAnalytics gaCs;

	void Start()
    {
		thisRect = GetComponent<RectTransform> ();
		gameObject.SetActive (false);
	}

	//-------------------------------

	public void PushButton()
	{
		gaCs.csClient ("OreNoKocho3D","Create","Hint");
		sound105.Play();
		mfCs.HintoFukidashiIn();
	}

	public void MoveIn()
	{
		gameObject.SetActive(true);
		thisRect.localScale = new Vector3 (1,0,1);
		iTween.ScaleTo(gameObject, iTween.Hash("y", 1, "islocal", true,
			"time", 0.2f, "easetype", iTween.EaseType.linear));
	}
	public void Close()
	{
		iTween.ScaleTo(gameObject, iTween.Hash("y", 0, "islocal", true,
			"time", 0.2f, "easetype", iTween.EaseType.linear
			,"oncomplete", "CloseEnd","oncompletetarget", gameObject));
	}
	public void CloseEnd()
	{
		gameObject.SetActive(false);
	}

}
