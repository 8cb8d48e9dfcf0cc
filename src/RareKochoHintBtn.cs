/*
 * Marks a rare-figure hint as seen when the button is pressed. ZukanScroll.rareKochoHintKey is
 * read and re-encoded, and the scroll view's inertia is toggled.
 */
using UnityEngine;
using UnityEngine.UI;

public class RareKochoHintBtn : MonoBehaviour {

	public ScrollRect kochoScrollRect;

	public void PushRareKochoBtn () { 
		Debug.Log (kochoScrollRect.inertia);
		kochoScrollRect.inertia = false;
		kochoScrollRect.inertia = true;
		// Keys from 9000 to 9999 encode a hint index plus 9000. For example, 9005 sets
		// zukanKochoHintAry[5] to 1 and changes the key to 8005. Keys outside that range leave
		// everything unchanged.
		if (ZukanScroll.rareKochoHintKey >= 9000 && ZukanScroll.rareKochoHintKey <= 9999) {
			int hintNo = ZukanScroll.rareKochoHintKey - 9000;
			RareKochoObj.zukanKochoHintAry[hintNo] = 1;
			ZukanScroll.rareKochoHintKey = hintNo + 8000;
		}
	}
}
