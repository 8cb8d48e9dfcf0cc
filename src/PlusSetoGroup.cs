/*
 * Shows a count of up to ten scene objects in fixed order. The first `value` of st100…st109 are
 * activated and the rest are hidden.
 */
using UnityEngine;

public class PlusSetoGroup : MonoBehaviour {

	public GameObject st100;
	public GameObject st101;
	public GameObject st102;
	public GameObject st103;
	public GameObject st104;
	public GameObject st105;
	public GameObject st106;
	public GameObject st107;
	public GameObject st108;
	public GameObject st109;

	/// <summary>
	/// Each object n (0–9) is active exactly when value &gt;= n + 1. For example, value 3 shows
	/// st100–st102 and hides the other seven. Zero or a negative value hides all ten, and 10 or
	/// more shows all.
	/// </summary>
	public void SetoActive ( int value) {
		bool act = false;
		if ( value >= 1 ) {
			act = true;
		} else {
			act = false;
		}
		st100.SetActive (act);

		if ( value >= 2 ) {
			act = true;
		} else {
			act = false;
		}
		st101.SetActive (act);

		if ( value >= 3 ) {
			act = true;
		} else {
			act = false;
		}
		st102.SetActive (act);

		if ( value >= 4 ) {
			act = true;
		} else {
			act = false;
		}
		st103.SetActive (act);

		if ( value >= 5 ) {
			act = true;
		} else {
			act = false;
		}
		st104.SetActive (act);

		if ( value >= 6 ) {
			act = true;
		} else {
			act = false;
		}
		st105.SetActive (act);

		if ( value >= 7 ) {
			act = true;
		} else {
			act = false;
		}
		st106.SetActive (act);

		if ( value >= 8 ) {
			act = true;
		} else {
			act = false;
		}
		st107.SetActive (act);

		if ( value >= 9 ) {
			act = true;
		} else {
			act = false;
		}
		st108.SetActive (act);

		if ( value >= 10 ) {
			act = true;
		} else {
			act = false;
		}
		st109.SetActive (act);
	}
}
