/*
 * Slides a rarity bar in from the side, chooses its sprite from the rarity value, and then opens
 * the name text vertically. Start caches the anchor offset from the canvas size, and MoveIn and
 * Close measure their x targets from that offset.
 */
using UnityEngine;
using UnityEngine.UI;

public class RareBar : MonoBehaviour {

	private RectTransform thisRect;
	private Image thisImage;
	public RectTransform cvRect;
	public GameObject nameText;
	private RectTransform nameRect;
	public Sprite sprA;
	public Sprite sprB;
	private float scw;
	private float sch;
	private float ancw;
	private float anch;

	public MyAudio sound120;

	void Start () {
		thisRect = GetComponent<RectTransform>();
		thisImage = GetComponent<Image>();
		nameRect = nameText.GetComponent<RectTransform>();
		scw = cvRect.sizeDelta.x;
		sch = cvRect.sizeDelta.y;
		// The offsets place the anchorMax corner relative to the canvas centre. For anchorMax
		// (1,1) on a 640x1136 canvas, ancw = 320 and anch = 568, so the bar starts at x = 20 and
		// slides to x = 460.
		ancw = scw * thisRect.anchorMax.x - (scw * 0.5f);
		anch = sch * thisRect.anchorMax.y - (sch * 0.5f);
	}

	public void MoveIn (int value) {
		sound120.Play();
		// Values other than 0 or 1 keep whatever sprite was last set.
		if (value == 0) {//たまに
			thisImage.sprite = sprA;
		} else if (value == 1) {//めったに
			thisImage.sprite = sprB;
		}

		// A y scale of 0 keeps the name hidden until MoveEnd opens it after the slide.
		nameRect.localScale = new Vector3(1, 0, 1);
		thisRect.localPosition = new Vector3(ancw - 300, anch + 4, 0);
		iTween.MoveTo(gameObject ,iTween.Hash( "x" ,ancw + 140 , "islocal" ,true , "time" ,0.2f , "delay" ,0.2f , "easetype" ,iTween.EaseType.linear ,"oncomplete" ,"MoveEnd" , "oncompletetarget" ,gameObject ));
	}

	private void MoveEnd () {
		iTween.ScaleTo(nameText ,iTween.Hash( "y" ,1 , "islocal" ,true , "time" ,0.2f , "easetype" ,iTween.EaseType.linear ));
	}

	public void Close () {
		// The 1.8 s delay keeps the bar on screen for that long before it slides back to its start
		// x.
		iTween.MoveTo(gameObject ,iTween.Hash( "x" ,ancw - 300 , "islocal" ,true , "time" ,0.2f , "delay" ,1.8f , "easetype" ,iTween.EaseType.linear ,"oncomplete" ,"MoveEnd" , "oncompletetarget" ,gameObject ));
	}
}
