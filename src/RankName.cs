/*
 * Shows the rank title taken from Stc.kochoRankAry and slides it in from the left. Close puts it
 * back at the off-screen start point.
 */
using UnityEngine;
using UnityEngine.UI;

public class RankName : MonoBehaviour {
	
	private RectTransform thisRect;
	private Text rkText;
	
	void Start () {
		thisRect = GetComponent<RectTransform>();
		rkText = GetComponent<Text>();
	}

	public void MoveIn (int value) {
		// value indexes Stc.kochoRankAry directly, so it must be a valid index into that array.
		rkText.text = Stc.kochoRankAry[value];
		thisRect.localPosition = new Vector3(-800, -315, 0);
		iTween.MoveTo(gameObject ,iTween.Hash( "x" ,-49 , "islocal" ,true , "time" ,0.3f , "easetype" ,iTween.EaseType.linear ));
	}

	public void Close () {
		thisRect.localPosition = new Vector3(-800, -315, 0);
	}
}
