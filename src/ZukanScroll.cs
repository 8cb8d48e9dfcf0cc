/*
 * Moves this object along local x to follow a scroll position: pvTrs in mode 2, pvTrs2 in mode 3.
 * While rewardFlag is set, it turns the hint code from ZukanFocusObj into the hint button state
 * and hint text. moveKey must be 1 for any of this to run.
 */
using UnityEngine;
using UnityEngine.UI;

public class ZukanScroll: MonoBehaviour
{
	public static int moveKey = 1;
	bool rewardFlag;
	float x;

	public Transform pvTrs;
	Vector3 pvStartV3;
	public Transform pvTrs2;
	Vector3 pvStartV32;
	public static int rareKochoHintKey = 0;
	public Text kochoHintText;
	public GameObject hintBtn;

	void Start()
	{
		pvStartV3 = pvTrs.position;
		pvStartV32 = pvTrs2.position;
	}

	void Update()
	{
		if(moveKey == 1){

			if (Stc.zukanModeKey == 2) {
				// The offset from the start position plus 184.676 is scaled by 0.017; at the start
				// position x is 184.676 × 0.017 ≈ 3.14.
				x = pvTrs.position.x - pvStartV3.x + 184.676f;
				x *= 0.017f;
				transform.localPosition = new Vector3(x,transform.localPosition.y,transform.localPosition.z);

			}else if(Stc.zukanModeKey == 3){
				x = pvTrs2.position.x - pvStartV32.x + 184.676f;
				x *= 0.017f;
				transform.localPosition = new Vector3(x,transform.localPosition.y,transform.localPosition.z);

				if (rewardFlag) {

					// Code 0, the initial value, matches no range and leaves the button and text
					// as they are.
					if (rareKochoHintKey >= 9000 && rareKochoHintKey <= 9999) {
						if (!hintBtn.activeSelf) {
							hintBtn.SetActive (true);
						}
						kochoHintText.text = string.Empty;
					}else if (rareKochoHintKey >= 8000 && rareKochoHintKey <= 8999) {
						if (hintBtn.activeSelf) {
							hintBtn.SetActive (false);
						}
						// Subtracting 8000 recovers the item index for the hint lookup.
						kochoHintText.text = RareKochoObj.hintText[rareKochoHintKey - 8000];
					} else if (rareKochoHintKey >= 7000 && rareKochoHintKey <= 7999) {
						if (hintBtn.activeSelf) {
							hintBtn.SetActive (false);
						}
						kochoHintText.text = string.Empty;
					}
				}
			}
		}
	}
}
