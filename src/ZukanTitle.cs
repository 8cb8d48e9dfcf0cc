/*
 * Title banner for the current mode. MoveIn picks the sprite and caption from Stc.zukanModeKey and
 * drops the banner from local y 700 to 440 over 0.3 s. MoveInEnd then reveals the buttons, turns
 * off noTouchBtn and starts the ZukanButtons animation for that mode.
 */
using UnityEngine;
using UnityEngine.UI;

public class ZukanTitle : MonoBehaviour
{
	public Sprite[] titleSpriteAry = new Sprite[4];
	public GameObject noTouchBtn;
	private RectTransform thisRect;
	public GameObject btnsObj;
	public GameObject btnBack;
	public ZukanButtons zukanButtonsCs;
	private Image thisImg;
	public Text titleText;

	void Start () {
		thisRect = GetComponent<RectTransform> ();
		thisImg = GetComponent<Image> ();
		gameObject.SetActive(false);
	}

	public void MoveIn(){
		gameObject.SetActive (true);
		// titleSpriteAry holds 4 sprites, so only modes 0 to 3 index it, and the mode must be set
		// before this call.
		thisImg.sprite = titleSpriteAry [Stc.zukanModeKey];

		// Mode 0, and any mode other than 1 to 3, keeps this default caption.
		string zText = "剑指人气校长吧！";
		if(Stc.zukanModeKey == 1){
			zText = "保护学生脱离贫血！";
		}else if(Stc.zukanModeKey == 2){
			zText = "偶尔会出现哦！";
		}else if(Stc.zukanModeKey == 3){
			zText = "凭特殊的关键字出现！";
		}
		titleText.text = zText;

		thisRect.localPosition = new Vector3 (0f,700f,0f);
		iTween.MoveTo(gameObject,iTween.Hash(
			"x",0,"y",440,"islocal", true,"time",0.3f,"easetype",iTween.EaseType.linear,
			"oncomplete","MoveInEnd","oncompletetarget",gameObject
		));
	}

	public void MoveInEnd(){
		btnsObj.SetActive (true);
		btnBack.SetActive(true);
		noTouchBtn.SetActive (false);
		zukanButtonsCs.AnimeStart (Stc.zukanModeKey);
	}

	public void Close(){
		gameObject.SetActive (false);
	}
}
