/*
 * A score row that hides itself in Start. On MoveIn it reappears 40 units right of its place and
 * slides to x 0 in 0.15 s, keeping the y set by its caller.
 */
using UnityEngine;

public class ScoreMiniMove : MonoBehaviour {

	RectTransform thisRect;
	float tm = 0.15f;
	
		void Start () {
			thisRect = this.GetComponent<RectTransform>();
			this.gameObject.SetActive(false);
		}
	
	public void MoveIn(){
		this.gameObject.SetActive(true);
		thisRect.localPosition = new Vector3(40.0f,thisRect.localPosition.y,0.0f);
		iTween.MoveTo(this.gameObject, iTween.Hash("x", 0, "islocal", true,"time", tm,"easetype", iTween.EaseType.linear));		//移動
	}

	public void Close(){
		this.gameObject.SetActive(false);
	}

}
