/*
 * Animates the elapsed-time label. MoveIn sets the clock and text and slides the label in from the
 * right. MoveInEnd then drifts it slowly left and, after a one-second delay, fades the text and a
 * black panel from opaque to clear over two seconds. MoveInEnd2 ends the sequence by stopping the
 * tweens, hiding the panel and parking the label at x 900. SkipStop cuts the fade short, starting
 * from the current alpha.
 */
using UnityEngine;
using UnityEngine.UI;


public class TimeTextMove : MonoBehaviour
{
	RectTransform thisRect; 
	Text thisText; 

	//アラームのスキップ用に透明度受け取り

	public Image panelImage;
	/// <summary>
	/// Holds the latest fade alpha so SkipStop continues from it. Before the fade starts, the value
	/// is 1.
	/// </summary>
	float alp = 1f;
	public GameObject panelObj;

	public ClockCon ccCs;

	void Start ()
	{
		thisRect = GetComponent<RectTransform>();
		thisText = GetComponent<Text>();
	}

	public void MoveIn ()
	{
		ccCs.ClockSet(Stc.nowHour, Stc.nowMin);

		// Hour 0 shows minutes only, minute 0 shows hours only, and otherwise both appear. When
		// both are 0, the minutes branch wins.
		if (Stc.nowHour == 0) {
			thisText.text = Stc.nowMin.ToString() + "分后";
		} else if (Stc.nowMin == 0) {
			thisText.text = Stc.nowHour.ToString() + "小时后";
		} else {
			thisText.text = Stc.nowHour.ToString() + "小时" + Stc.nowMin.ToString() + "分后";
		}
        
		thisRect.localPosition = new Vector3(900f, 20f, 0f);
		thisText.color = new Color(1f, 1f, 1f, 1f);
        
		// The oncomplete callback is named by string on this object, so MoveInEnd must keep its
		// name.
		iTween.MoveTo(gameObject, iTween.Hash("x", 10, 
		                                      "islocal", true, 
		                                      "time", 0.2f, 
		                                      "easetype", iTween.EaseType.linear, 
		                                      "oncomplete", "MoveInEnd", 
		                                      "oncompletetarget", gameObject)); 

	}
	void MoveInEnd ()
	{

		iTween.MoveTo(gameObject, iTween.Hash("x", -150, 
		                                      "islocal", true, 
		                                      "time", 10f, 
		                                      "easetype", iTween.EaseType.linear)); 

		//半透明で暗幕用UIが暗くするのに使用するもの
		alp = 1f;
		// MoveInUpdate runs on each step, and MoveInEnd2 runs after 3 s. The 10 s drift is still
		// running then, and MoveInEnd2 stops it.
		iTween.ValueTo(gameObject,iTween.Hash(  "from", alp,
		                                      "to", 0,
		                                      "time",2f,
		                                      "delay",1f,
		                                      "easetype", iTween.EaseType.linear,
		                                      "onupdate","MoveInUpdate",
		                                      "onupdatetarget",gameObject,
		                                      "oncomplete", "MoveInEnd2",
		                                      "oncompletetarget",gameObject));

	}

	void MoveInUpdate( float value )
	{
		alp = value;
		// The text and the panel share one alpha, so both fade together.
		thisText.color = new Color(1f, 1f, 1f, value);
		//暗幕用UIは、時間流れて暗くなる演出用だけど、スキップ時にも使用
		panelImage.color = new Color(0f, 0f, 0f, value);
	}
    
	void MoveInEnd2 ()
	{
		// Stops every iTween on this object, including the slow leftward drift.
		iTween.Stop(gameObject);
		panelObj.SetActive(false);
		thisRect.localPosition = new Vector3(900f, 20f, 0f);
	}

	public void SkipStop ()
	{
		// Stopping first removes the running fade and drift so that two tweens don't both drive
		// the alpha. The 0.2 s fade that follows still ends in MoveInEnd2.
		iTween.Stop(gameObject);
        
		//半透明で暗幕用UIが暗くするのに使用するもの
		iTween.ValueTo(gameObject,iTween.Hash(  "from", alp,
		                                      "to", 0,
		                                      "time",0.2f,
		                                      "easetype", iTween.EaseType.linear,
		                                      "onupdate","MoveInUpdate",
		                                      "onupdatetarget",gameObject,
		                                      "oncomplete", "MoveInEnd2",
		                                      "oncompletetarget",gameObject));

	}

}
