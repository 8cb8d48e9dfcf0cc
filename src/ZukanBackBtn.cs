/*
 * Serves as the back button on the encyclopedia screen: it plays a sound, starts the screen's
 * fade-out through ZukanCanvas.MoveOut, and requests an interstitial ad from ADNW_Manager with
 * argument 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class ZukanBackBtn : MonoBehaviour {
	public ZukanCanvas zukanCanvasCs;
	public MyAudio sound108;

	public ADNW_Manager adnwManaCs;

	public void PushBackButton(){
		sound108.Play ();
		zukanCanvasCs.MoveOut ();
		Debug.Log ("aaa");
		adnwManaCs.ADNW_Adfuri_ShowIntersAd (0);
	}
}
