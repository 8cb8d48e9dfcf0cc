/*
 * Presents a topic bubble. It first shows Stc.nowText, and after a delay that grows with the
 * text's length it swaps in the text with Stc.gobi1 and 話 appended, playing an event sound and
 * activating an event object. Next it moves itself off screen, asks PlayFukidashiA for one line
 * and starts the two-second Play230Timer on this object. Each step is chained with Invoke, so the
 * waits add up.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayFukidashiB : MonoBehaviour {
	
	RectTransform thisRect;
	public Text wadai;
	public Text faText;
	
	public PlayFukidashiA pfaCs;
	
	public GameObject skipBtn;
	
	Play230Timer p230timer;
	
	public GameObject[] eventObj = new GameObject[4];	// 0正常　1特殊 2ちん助 3ひまわ
	
	float gobiTime;
	
	public Event_EroWao eventEroWaoCs;
	
	
	public MyAudio myAudioCs;
	public MyAudio sound122;
	public MyAudio sound123;
	public MyAudio sound126;
	public MyAudio sound127;
	
	void Start () 
	{
		thisRect = GetComponent <RectTransform>();
		p230timer = GetComponent <Play230Timer>();
	}
	
	
	float delayTime = 0.5f;
	
	public  void MoveIn()
	{
		skipBtn.SetActive(false);
		
		// Base wait; TextLineSet adds 0.05 s per character to it.
		gobiTime = 1.2f;				// 文字フェードの時間を考える
		TextLineSet();
		Invoke("TextActive1", gobiTime);

		thisRect.localPosition = new Vector3( 0, 150, 0);
		thisRect.localScale = new Vector3( 0,0,0);
		
		iTween.ScaleTo(gameObject,iTween.Hash("x",1,"y",1,"islocal",true,"time",0.3f,"delay",delayTime,"easetype",iTween.EaseType.linear,"oncomplete","MoveInEnd","oncompletetarget",gameObject));
		
		if(Stc.eventKey == 100)
		{
			Invoke("WaoDisp", 0.7f);
		}
	}
	
	void WaoDisp()
	{
		sound127.Play();
		eventEroWaoCs.MoveIn();
	}
	
	void MoveInEnd()
	{
	}
	
	public static GameObject eventObjCopy;
	
	
	string wadaiStr;
	string wadaiGobiStr;
	
	void TextLineSet()
	{
		string afterStr = string.Empty;
		
		if ( Stc.gobi1 == "的" || Stc.gobi1 == "的" )
		{
			afterStr = "　　";
		}
		else if ( Stc.gobi1 == string.Empty )
		{
			afterStr = "　";
		}
		
		wadaiStr = Stc.nowText + afterStr;
		wadaiGobiStr = Stc.nowText + Stc.gobi1 + "話";
		
		int len = Stc.nowText.Length;
		// Example: 8 characters give 8 * 0.05 + 1.2 = 1.6 s before the suffix appears.
		gobiTime = len * 0.05f + gobiTime;
		
		int fntSz = 40;
		// Shorter topics get larger text: 3 characters give (10 - 3) * 2 + 40 = 54, and 10 give
		// 40. Lengths 0 and 11 or more keep 40.
		if( len < 11 && len > 0 )
		{
			fntSz = (10- len) * 2 +  fntSz;
		}
		wadai.fontSize = fntSz;
		
		// Exactly 11 characters stays on one line at size 40; from 12 on, a line break goes before
		// the suffix.
		if(len > 11)						// 話題文言が11文字を超えた場合
		{
			wadaiStr = Stc.nowText + "\n";
			wadaiGobiStr = Stc.nowText + "\n" + Stc.gobi1 + "話";
		}
		
		wadai.text = wadaiStr;
	}

	void TextActive1()
	{
		wadai.text = wadaiGobiStr;
		
		TokushAudioPlay();
		
		gobiTime = 1.2f;
		// The second wait is shorter per character; for example, 8 characters give 1.36 s.
		gobiTime = Stc.nowText.Length * 0.02f + gobiTime;
		
		Invoke("TextActive2", gobiTime);
	}
	
	
	void TextActive2()
	{
		faText.fontSize = 36;
		// Moves the topic bubble off to the left before the dialogue bubble takes over.
		thisRect.localPosition = new Vector3( -800, 150, 0);
		
		pfaCs.MoveIn(0);
		
		p230timer.Timer();
		
		Invoke("SkipBtnActive", 0.05f);
	}
	
	void SkipBtnActive()
	{
		skipBtn.SetActive(true);
	}
	
	void TokushAudioPlay()
	{
		// eventObjCopy is static, so the object chosen here stays reachable after this call. It
		// defaults to index 0 even when nothing gets activated.
		eventObjCopy = eventObj[0];
		
		if ( Stc.eventKey == 1 )
		{
			sound122.Play();
			
			eventObjCopy = eventObj[0];
			eventObjCopy.SetActive(true);
		}
		else if ( Stc.eventKey == 2 )
		{
			sound122.Play();
			
			eventObjCopy = eventObj[1];
			eventObjCopy.SetActive(true);
		}
		else if ( Stc.eventKey == 3 )
		{
			sound123.Play();
			
			eventObjCopy = eventObj[2];
			eventObjCopy.SetActive(true);
		}
		else if ( Stc.eventKey == 101 )
		{
			sound126.Play();
			
			eventObjCopy = eventObj[3];
			eventObjCopy.SetActive(true);
		}
		else if ( Stc.eventKey == 100 )
		{
			// Key 100 only plays the default sound here; its extra display was scheduled from
			// MoveIn.
			myAudioCs.Play();
		}
		else
		{
			myAudioCs.Play();
		}
	}
}
