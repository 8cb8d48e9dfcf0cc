using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fades the last dialogue bubble in; PlaySet300Result.GameEndStartSet puts its colour back.
/// </summary>
public class FainalFukidashi : MonoBehaviour {

	Image thisImage;

	void Start () {
		thisImage = GetComponent<Image>();
	}

	public void FadeIn () {
		iTween.ValueTo(gameObject, iTween.Hash("from", 0, "to", 1, "time", 0.5f, "easetype", iTween.EaseType.linear, "onupdate", "FadeInUpdate", "onupdatetarget", gameObject));
	}

	void FadeInUpdate (float value) {
		thisImage.color = new Color(1, 1, 1, value);
	}
}
