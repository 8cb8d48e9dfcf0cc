/*
 * Follows the same flow as ZukanRanks for 7 labels. Setting picks a sprite and colors for each
 * label from Stc.zukanSeizonGetAry. MoveIn enters mode 1 and scales the panel, which Start hid, in
 * from 0 to 1 over 0.2 s through MoveInUpdate. Start needs the object active in the scene to run.
 */
using UnityEngine;
using UnityEngine.UI;

public class ZukanSeizon : MonoBehaviour
{
	public GameObject[] seizonLabelObjAry = new GameObject[7];
	RectTransform[] seizonLabelRectAry = new RectTransform[7];
	public static int[] zukanSeizonCompAry = new int[7];
	public Image[] seizonLabelImgAry = new Image[7];
	public Text[] seizonTextImg = new Text[7];
	public Outline[] seizonLabelOutlineAry = new Outline[7];
	public Sprite[] labelSpriteAry = new Sprite[7];
	public Sprite labelSpriteNone;	private RectTransform thisRect;

	void Start () {
		thisRect = GetComponent<RectTransform> ();
		for(int y=0;y<seizonLabelObjAry.Length;y++){
			seizonLabelRectAry [y] = seizonLabelObjAry [y].GetComponent<RectTransform> ();
		}
		gameObject.SetActive(false);
		thisRect.localPosition = new Vector2 (0f,0f);
	}

	public void Setting(){
		// The loop covers a fixed 7 labels, so every inspector array needs at least 7 assigned
		// entries.
		for(int y=0;y<7;y++){
			if(Stc.zukanSeizonGetAry[y] == 1){
				seizonLabelImgAry [y].sprite = labelSpriteAry [y];
				// Obtained labels get their own sprite, white text and a black outline; unobtained
				// ones get labelSpriteNone, grey text and a light grey outline.
				seizonTextImg [y].color = new Color(1f,1f,1f,1f);
				seizonLabelOutlineAry [y].effectColor = new Color(0f,0f,0f,1f);
			}else{
				seizonLabelImgAry [y].sprite = labelSpriteNone;
				seizonTextImg [y].color = new Color(0.7f,0.7f,0.7f,1f);
				seizonLabelOutlineAry [y].effectColor = new Color(0.8f,0.8f,0.8f,1f);
			}
		}
	}

	public void MoveIn(){
		// Mode 1 also stops ZukanFocusObj from updating its models.
		Stc.zukanModeKey = 1;
		thisRect.localScale = new Vector2 (0f,0f);
		gameObject.SetActive (true);
		iTween.ValueTo (gameObject, iTween.Hash (
			"from", 0, "to", 1,
			"time", 0.2f, "easetype", iTween.EaseType.linear,
			"onupdate", "MoveInUpdate", "onupdatetarget", gameObject,
			"oncomplete", "MoveInEnd", "oncompletetarget", gameObject
		));
	}

	void MoveInUpdate(float value){
		thisRect.localScale = new Vector2 (value,value);
	}

	void MoveInEnd(){

	}

	public void Close(){
		gameObject.SetActive (false);
	}
}
