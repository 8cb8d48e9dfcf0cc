/*
 * Fills one row of two collection slots from TORTELIO_Manager's static arrays, in either the
 * unsorted order (value 0) or the sorted order (value 1). The row index comes from the
 * GameObject's name. Each slot shows a locked or an unlocked sprite, and unlocked names are
 * squeezed horizontally by length, leaving room for a link button when TORTELIO_Manager.ytFlag is
 * set. The button gets its array index and order mode through ModeNoSet, so a later press reads
 * the matching name and URL arrays.
 */
using UnityEngine;
using UnityEngine.UI;

public class TORTELIO_Node : MonoBehaviour {
	public Image[] nodeImage = new Image[2];
	public Text[] nodeText = new Text[2];

	public RectTransform[] nodeRect = new RectTransform[2];

	public GameObject[] nodeYtBtn = new GameObject[2];
	public TORTELIO_YtBtn[] tortelioYtBtnCs = new TORTELIO_YtBtn[2];

	public void DispSet(int value){
		// The three characters from index 10 of the object name are parsed as the row number and
		// doubled, so each row covers two consecutive array entries; for example, a row number of
		// 7 maps the slots to indices 14 and 15. A name shorter than 13 characters, or one without
		// digits at that position, makes int.Parse throw.
		int id = int.Parse (this.gameObject.name.Substring (10, 3)) * 2;
		if (value == 0) {
			for (int i = 0; i < nodeImage.Length; i++) {
				// An unassigned image ends the whole method, leaving every later slot untouched.
				if (nodeImage [i] == null) {
					return;
				}
				// A zero entry marks the slot as not collected: it gets blank text, the locked
				// sprite, the default scale and position, and no link button.
				if (TORTELIO_Manager.tortelioCmpAry [id + i] == 0) {
					nodeYtBtn [i].SetActive (false);
					nodeImage [i].sprite = nodeSprite [0];
					nodeText [i].text = string.Empty;
					nodeRect [i].localScale = new Vector2 (1f, 1f);
					nodeRect [i].localPosition = new Vector2 (0, 0);
				} else {
					nodeImage [i].sprite = nodeSprite [1];
					nodeText [i].text = TORTELIO_Manager.tortelioNameAry [id + i];
					float sizeX = 1.0f;
					float posX = 0f;
					// Without the link button, only 13- and 14-character names are narrowed; for
					// example, a 14-character name is scaled to 0.85 in X.
					if (TORTELIO_Manager.ytFlag == false) {
						nodeYtBtn [i].SetActive (false);
						if (nodeText [i].text.Length == 14) {
							sizeX = 0.85f;
						} else if (nodeText [i].text.Length == 13) {
							sizeX = 0.9f;
						}
					} else {
						// With the button visible, the label shifts 22 units left and narrowing
						// starts from 11 characters, since less width remains; for example, a
						// 12-character name becomes 0.85 and a 10-character one stays at 1.
						nodeYtBtn [i].SetActive (true);
						tortelioYtBtnCs [i].ModeNoSet (id + i, 0);
						posX = -22f;
						if (nodeText [i].text.Length == 14) {
							sizeX = 0.72f;
						} else if (nodeText [i].text.Length == 13) {
							sizeX = 0.78f;
						} else if (nodeText [i].text.Length == 12) {
							sizeX = 0.85f;
						} else if (nodeText [i].text.Length == 11) {
							sizeX = 0.9f;
						}
					}
					nodeRect [i].localScale = new Vector2 (sizeX, 1f);
					nodeRect [i].localPosition = new Vector2 (posX, 0);
				}
			}
		} else if (value == 1) {
			for (int i = 0; i < nodeImage.Length; i++) {
				if (nodeImage [i] == null) {
					return;
				}
				if (TORTELIO_Manager.tortelioGetArySort [id + i] == 0) {
					nodeYtBtn [i].SetActive (false);
					nodeImage [i].sprite = nodeSprite [0];
					nodeText [i].text = string.Empty;
					nodeRect [i].localScale = new Vector2 (1f, 1f);
					nodeRect [i].localPosition = new Vector2 (0, 0);
				} else {
					nodeImage [i].sprite = nodeSprite [1];
					nodeText [i].text = TORTELIO_Manager.tortelioNameArySort [id + i];
					float sizeX = 1.0f;
					float posX = 0f;
					if (TORTELIO_Manager.ytFlag == false) {
						nodeYtBtn [i].SetActive (false);
						if (nodeText [i].text.Length == 14) {
							sizeX = 0.85f;
						} else if (nodeText [i].text.Length == 13) {
							sizeX = 0.9f;
						}
					} else {
						nodeYtBtn [i].SetActive (true);
						// Sort mode 1 makes the button read the sorted name and URL arrays when
						// pressed.
						tortelioYtBtnCs [i].ModeNoSet (id + i, 1);
						posX = -22f;
						if (nodeText [i].text.Length == 14) {
							sizeX = 0.72f;
						} else if (nodeText [i].text.Length == 13) {
							sizeX = 0.78f;
						} else if (nodeText [i].text.Length == 12) {
							sizeX = 0.85f;
						} else if (nodeText [i].text.Length == 11) {
							sizeX = 0.9f;
						}
					}
					nodeRect [i].localScale = new Vector2 (sizeX, 1f);
					nodeRect [i].localPosition = new Vector2 (posX, 0);
				}
			}
		}
	}

	/// <summary>
	/// Index 0 is the sprite for an uncollected slot and index 1 the one for a collected slot.
	/// </summary>
	public Sprite[] nodeSprite = new Sprite[2];
}
