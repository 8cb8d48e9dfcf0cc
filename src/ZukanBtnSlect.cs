/*
 * Forwards a tab button's index to ZukanButtons.PushSelectButtons, which handles the tab switch.
 */
using UnityEngine;

public class ZukanBtnSlect : MonoBehaviour {

	public ZukanButtons zukanButtonsCs;

	public void PushSelect(int value){
		zukanButtonsCs.PushSelectButtons (value);
	}
}
