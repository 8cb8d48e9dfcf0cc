/*
 * Shows a result badge for Stc.seizonritsu. MoveIn picks one of seven sprites by range, records
 * the pick in the static ikiLabelNo and animates the badge in. TitleMoveInUpEnd then sweeps the
 * flash object across and drops the title in. Close hides everything and returns the flash to its
 * start.
 */
using UnityEngine;
using UnityEngine.UI;

public class IkiRabel : MonoBehaviour {


	RectTransform thisRect;
	Image thisImage;

	public GameObject numObj;
	Text numText;

	public GameObject titleObj;
	RectTransform titleRect;


	public GameObject flashObj;
	RectTransform flashRect;


	public Sprite rabel100;
	public Sprite rabel200;
	public Sprite rabel300;
	public Sprite rabel400;
	public Sprite rabel500;
	public Sprite rabel600;
	public Sprite rabel700;

	public static int ikiLabelNo;

	private float tm = 0.2f;

	void Start()
    {
		thisRect = GetComponent<RectTransform>();		
		thisImage = GetComponent<Image> ();
		numText = numObj.GetComponent<Text> ();
		flashRect = flashObj.GetComponent<RectTransform> ();
		titleRect = titleObj.GetComponent<RectTransform> ();
	
		gameObject.SetActive (false);

	
	}
	//------------------------------------

	public void MoveIn()
	{
		int seizon = Stc.seizonritsu;
		numText.text = seizon.ToString();

		gameObject.SetActive(true);

		// The ranges are 0, up to 20, 21 to 40, 41 to 60, 61 to 80, 81 to 99, and anything higher.
		// For example, 45 gives rabel400 and ikiLabelNo 3.
		if (seizon == 0)
        {
			thisImage.sprite = rabel100;
			ikiLabelNo = 0;
		}

		else if (seizon <= 20)
        {
			thisImage.sprite = rabel200;
			ikiLabelNo = 1;
		}

		else if (seizon <= 40)
        {
			thisImage.sprite = rabel300;
			ikiLabelNo = 2;
		}

		else if (seizon <= 60)
        {
			thisImage.sprite = rabel400;
			ikiLabelNo = 3;
		}

		else if (seizon <= 80)
        {
			thisImage.sprite = rabel500;
			ikiLabelNo = 4;
		}

		else if (seizon <= 99)
        {
			thisImage.sprite = rabel600;
			ikiLabelNo = 5;
		}

		else
        {
			thisImage.sprite = rabel700;
			ikiLabelNo = 6;
		}

		// The badge starts five times larger and transparent, so the ScaleTo and ValueTo below
		// shrink it and fade it in together over tm.
		thisRect.localScale = new Vector3 (5, 5, 1);
		thisImage.color = new Color (1, 1, 1, 0);
		numText.color = new Color (1, 1, 1, 0);

		flashRect.localPosition = new Vector3 (-150, 0, 0);
		titleRect.localPosition = new Vector3 (218, 180, 0);

		iTween.ScaleTo(gameObject, iTween.Hash("x", 1,"y", 1, "islocal", true,
			"time", tm, "easetype", iTween.EaseType.linear));

		iTween.ValueTo (gameObject,  iTween.Hash ( 
			"from", 0, 
			"to", 1, 
			"time", tm, 
			"easetype", iTween.EaseType.linear,
		  	"onupdate", "TitleMoveInUpdate",
			"onupdatetarget", gameObject,
			"oncomplete", "TitleMoveInUpEnd",
			"oncompletetarget", gameObject
		));
	}

	void TitleMoveInUpdate(float value){
		thisImage.color = new Color (1, 1, 1, value);
		// The number's colour is black here, replacing the transparent white set in MoveIn.
		numText.color = new Color (0, 0 , 0, value);
	}

	void TitleMoveInUpEnd(){
		// Runs once the fade completes: the flash slides from x -150 to 150, and the title bounces
		// from y 180 to 125.
		iTween.MoveTo(flashObj, iTween.Hash("x", 150, "islocal", true,
			"time", 0.2f, "easetype", iTween.EaseType.linear));

		titleObj.SetActive (true);
		iTween.MoveTo(titleObj, iTween.Hash("y", 125, "islocal", true,
			"time", 0.5f, "easetype", iTween.EaseType.easeOutBounce));
	}

	public void Close(){
		gameObject.SetActive(false);
		titleObj.SetActive (false);
		flashRect.localPosition = new Vector3 (-150, 0, 0);
	}

}
