/*
 * Shows the rank panel for the current Stc.rankNo. Stars, figure image and rank name are set
 * first, then the panel springs up from below the screen. Close snaps it and the name back
 * off-screen with no animation.
 */
using UnityEngine;

public class RankBoard : MonoBehaviour {

	private RectTransform thisRect;

	public StarGroup sgCs;
	public RankName rankNameCs;
	public KochoZo rankKochoZoCs;

	void Start () {
		thisRect = GetComponent<RectTransform>();
	}

	public void MoveIn () {
		sgCs.StarActiveSetting(Stc.rankNo);
		rankKochoZoCs.KochoZoImage(Stc.rankNo);
		rankNameCs.MoveIn(Stc.rankNo);
		// The panel snaps to y = -800 before tweening, so a repeat call always replays the full
		// rise to -230. easeOutBack overshoots slightly before settling.
		thisRect.localPosition = new Vector3(60, -800, 0);
		iTween.MoveTo(gameObject ,iTween.Hash( "y" ,-230 , "islocal" ,true , "time" ,0.3f , "easetype" ,iTween.EaseType.easeOutBack ));
	}

	public void Close () {
		thisRect.localPosition = new Vector3(60, -800, 0);
		rankNameCs.Close();
	}
}
