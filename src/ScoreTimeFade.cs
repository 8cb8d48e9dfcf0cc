/*
 * Fades a black panel in before play starts. FadeIn runs the fade from 0 to full over 2.3 s after
 * a 0.5 s delay, and FadeInStop cuts it short by finishing from the current alpha in 0.2 s. Both
 * paths end in the skip-button event and FadeFainal.
 */
using UnityEngine;

public class ScoreTimeFade : MonoBehaviour {
	
	public GameObject skyBox;
	public SkyManager skyManaCs;
	UnityEngine.UI.Image thisPanel;
	public GameObject skipBtn;
	public TimeTextMove ttmCs;
	public PlaySet250Anime pa250Cs;
	public PlayAnimeCon aniCon;
	public Danjyo djCs;
	bool skipFlag;
	float alp;
	public PlaySet240Anime ps240Cs;


	void Start(){
		thisPanel = this.GetComponent<UnityEngine.UI.Image>();
	}

	public void FadeIn () {
		this.gameObject.SetActive(true);
		skipFlag = false;
		alp = 0.0f;
		iTween.ValueTo(this.gameObject, iTween.Hash(
			"from", alp,
			"to", 1.0f,"time", 2.3f,"delay", 0.5f,"easetype", iTween.EaseType.linear,
			"onupdate", "FadeInUpdate","onupdatetarget",this.gameObject,
			"oncomplete", "FadeInEnd", "oncompletetarget", this.gameObject
		));
	}
	void FadeInUpdate (float value){
		alp = value;
		thisPanel.color = new Color(0,0,0,value);
		// The skip button is hidden once, when alpha first passes 0.8.
		if(value > 0.8f && skipFlag == false){
			skipFlag = true;
			skipBtn.SetActive(false);
		}
	}
	void FadeInEnd(){
		//ゲーム開始ボタンを飛ばしてゲーム開始
		aniCon.SkipButtonEvent();
		FadeFainal ();
	}
	public void FadeInStop(){
		iTween.Stop (this.gameObject);
		iTween.ValueTo(this.gameObject, iTween.Hash(
			"from", alp,
			"to", 1.0f,"time", 0.2f,"easetype", iTween.EaseType.linear,
			"onupdate", "FadeInStopUpdate","onupdatetarget",this.gameObject,
			"oncomplete", "FadeInStopEnd", "oncompletetarget", this.gameObject
		));
	}
	void FadeInStopUpdate (float value){
		thisPanel.color = new Color(0,0,0,value);
	}
	void FadeInStopEnd(){
		//ゲーム開始ボタンを飛ばしてゲーム開始
		aniCon.SkipButtonEvent();
		FadeFainal ();
	}

	void FadeFainal (){
		ttmCs.MoveIn();
		if(skyBox.activeSelf){
			skyManaCs.SkySet();
		}
		djCs.DanjyoScore ();
		//キー管理へ送る
		Stc.setoSetKey = 2;
		//以下、PLAYMAKERのキー要素
		if(Stc.eventKey == 4){
			ps240Cs.Event_ZawazawaStop();
		}
		if(Stc.eventKey == 102){
			ps240Cs.Event_GogogoStop();
		}

	}

}
