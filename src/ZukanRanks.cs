/*
 * Shows a panel of 16 rank slots. Setting fills each slot from Stc.zukanRankGetAry and
 * Stc.kochoRankAry when obtained, or with placeholders when not. MoveIn switches to mode 0 and
 * pops the panel open with an iTween scale from 0 to 1. Start hides the panel, so it must be
 * active in the scene for Start to run.
 */
using UnityEngine;
using UnityEngine.UI;

public class ZukanRanks : MonoBehaviour
{
	public GameObject[] RankLabelObjAry = new GameObject[16];
	RectTransform[] rankLabelRectAry = new RectTransform[16];
	public Image[] labelImageAry = new Image[16];
	public Image[] kochozoImgAry = new Image[16];
	public RectTransform[] textRectAry = new RectTransform[16];
	public Text[] kochozoTextAry = new Text[16];
	public Sprite[] kochozoSpriteAry = new Sprite[16];
	public Sprite kochoZoSpritNone;
	public RectTransform lastKochozoRect;
	public Sprite LabelSprit;
	public Sprite LabelSpritNone;
	private RectTransform thisRect;

	void Start () {
		thisRect = GetComponent<RectTransform> ();
		for(int y=0;y<RankLabelObjAry.Length;y++){
			rankLabelRectAry [y] = RankLabelObjAry [y].GetComponent<RectTransform> ();
		}
		gameObject.SetActive(false);
		thisRect.localPosition = new Vector2 (0f,-60f);
	}

	public void Setting(){

		// The loop covers a fixed 16 slots, so every inspector array needs at least 16 assigned
		// entries.
		for(int y=0;y<16;y++){
			if(Stc.zukanRankGetAry[y] == 1){
				labelImageAry [y].sprite = LabelSprit;
				kochozoImgAry [y].sprite = kochozoSpriteAry[y];
				kochozoTextAry [y].text = Stc.kochoRankAry [y];

				// Slots 5, 7, 8 and 15 squeeze their text horizontally to 0.8, 0.9, 0.8 and 0.7
				// width; the rest stay at 1.
				if (y == 5) {
					textRectAry [y].localScale = new Vector2 (0.8f,1f);
				} else if (y == 7) {
					textRectAry [y].localScale = new Vector2 (0.9f,1f);
				} else if (y == 8) {
					textRectAry [y].localScale = new Vector2 (0.8f,1f);
				} else if (y == 15) {
					textRectAry [y].localScale = new Vector2 (0.7f,1f);
				} else {
					textRectAry [y].localScale = new Vector2 (1f,1f);
				}

				if (y == 15) {
					lastKochozoRect.sizeDelta = new Vector2 (200f, 74f);
					lastKochozoRect.localEulerAngles = new Vector3 (0f, 0f, 77f);
 				}
			}else{
				labelImageAry [y].sprite = LabelSpritNone;
				kochozoImgAry [y].sprite = kochoZoSpritNone;
				kochozoTextAry [y].text = "？？？";
				textRectAry [y].localScale = new Vector2 (1f,1f);
			}
		}
	}

	public void MoveIn(){
		// Mode 0 also stops ZukanFocusObj from updating its models.
		Stc.zukanModeKey = 0;
		thisRect.localScale = new Vector2 (0f,0f);
		gameObject.SetActive (true);
		// Over 0.2 s, linear, MoveInUpdate receives values from 0 to 1 and applies each as a
		// uniform scale.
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
