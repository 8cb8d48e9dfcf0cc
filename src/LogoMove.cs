/*
 * Plays the logo entrance once on Start. The image begins at triple size and fully transparent,
 * and after tmDelay it bounces down to normal size over 0.6 s while fading in over 0.2 s.
 */
using UnityEngine;
using UnityEngine.UI;

public class LogoMove : MonoBehaviour {

	RectTransform thisRect;
	Image thisImage;

	private float tmDelay = 0.2f;

	public MyAudio sound128;

	void Start () {
		thisRect = GetComponent<RectTransform> ();
		thisImage = GetComponent<Image> ();

		thisRect.localScale = new Vector2 (3,3);
		thisImage.color = new Color (1, 1, 1, 0);

		iTween.ScaleTo(gameObject, iTween.Hash("x", 1,"y", 1, "islocal", true,
			"time", 0.6f, "delay", tmDelay, "easetype", iTween.EaseType.easeOutBounce));

		iTween.ValueTo (gameObject,  iTween.Hash ( 
			"from", 0, 
			"to", 1, 
			"time", 0.2f, 
			"delay", tmDelay, 
			"easetype", iTween.EaseType.linear,
			"onupdate", "StartUpdate",
			"onupdatetarget", gameObject
		));
		// Invoke uses the same delay, so the sound starts with the animation.
		Invoke ("SoundPlay", tmDelay);
	}

	void StartUpdate(float value){
		thisImage.color = new Color (1, 1, 1, value);
	}

	void SoundPlay(){
		sound128.Play ();
	}

	void Close(){
	}
}
