/*
 * Handles the title screen's collection button: it plays a sound, logs an analytics event, then
 * brings in the collection screen through TORTELIO_Manager.MoveIn.
 */
using UnityEngine;

public class TORTELIO_TitleBtn : MonoBehaviour {
	public TORTELIO_Manager tortelioManaCs;
	public MyAudio sound105;

	public GoogleAnalytics gaCs;

	public void PushTitleTortelioBtn(){
		sound105.Play ();
		gaCs.csClient ("OreNoKocho3D", "Title_Main", "TORTELIO_Collection");
		tortelioManaCs.MoveIn ();
	}
}
