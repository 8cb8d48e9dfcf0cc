/*
 * Spins and enlarges a rare-item model while its world x lies inside a focus window, and publishes
 * that item's name, plus a hint code for "K" items, through static fields that ZukanNameText and
 * ZukanScroll read. focusInFlag and focusOutFlag make the enter and leave work run once per
 * crossing, while the spin runs every frame inside the window.
 */
using UnityEngine;

public class ZukanFocusObj : MonoBehaviour
{
	bool focusInFlag = false;
	bool focusOutFlag = false;

	float focusPosX = 53f;
	float focusRange = 0.95f;

	// Update is called once per frame
	void Update()
	{
		// Modes 0, 1 and 9 freeze every model in its last state.
		if (Stc.zukanModeKey == 0 || Stc.zukanModeKey == 1 || Stc.zukanModeKey == 9) {
			return;
		}

		// The window is open at both ends: 53 ± 0.95 gives 52.05 < x < 53.95.
		if (focusPosX - focusRange < transform.position.x && transform.position.x < focusPosX + focusRange) {
		
			// One full turn every four seconds.
			transform.Rotate (0f, 360f * Time.deltaTime / 4f, 0f);

			if (focusInFlag) {
				return;
			}

			// One-time setup each time an item enters the window; clearing focusOutFlag lets the exit
			// reset run once.
			focusInFlag = true;
			focusOutFlag = false;
			transform.localScale = new Vector3 (1.5f, 1.5f, 1.5f);

			string zStr = gameObject.name.Substring (0, 1);
			// Characters 6 to 8 of the name hold the zero-based item index, so "012" there gives
			// index 12, shown as "No.13".
			int zZNoInt = int.Parse (gameObject.name.Substring (6, 3));
			string zStrNo = (zZNoInt + 1).ToString ();

			if (zStr == "S" && Stc.zukanModeKey == 2) {
				ZukanRareScrollView.objNameSeto = "No." + zStrNo + " " + RareSetoObj.rareSetoNameAry[zZNoInt];
				if (RareSetoObj.zukanSetoGetAry [zZNoInt] == 0) {
					ZukanRareScrollView.objNameSeto = "No." + zStrNo + " ？？？";
				}

			} else if (zStr == "K" && Stc.zukanModeKey == 3) {
				ZukanRareScrollView.objNameKocho = "No." + zStrNo + " " + RareKochoObj.rareKochoNameAry[zZNoInt];

				// The hint code is 9000, 8000 or 7000 plus the index: unobtained without hint,
				// unobtained with hint, obtained. The index must stay below 1000 so ZukanScroll
				// can tell the ranges apart.
				if (RareKochoObj.zukanKochoGetAry [zZNoInt] == 0) {
					ZukanRareScrollView.objNameKocho = "No." + zStrNo + " ？？？";
					if (RareKochoObj.zukanKochoHintAry [zZNoInt] == 0) {
						//表示中　未取得なら「ヒントはタップ」からヒントを出す
						ZukanScroll.rareKochoHintKey = zZNoInt + 9000;
					} else {
						ZukanScroll.rareKochoHintKey = zZNoInt + 8000;
					} 
				} else {
					ZukanScroll.rareKochoHintKey = zZNoInt + 7000;
				}

			}
			return;
		}

		// focusOutFlag starts false, so this reset also runs once on the first frame outside the
		// window even if the item never entered. Rotation 200 matches the angle
		// ZukanRareScrollView sets at creation.
		if (focusOutFlag) {
			return;
		}
		focusInFlag = false;
		focusOutFlag = true;
		transform.localScale = new Vector3 (1f, 1f, 1f);
		transform.localEulerAngles = new Vector3 (0f, 200f, 0f);
	}
}
