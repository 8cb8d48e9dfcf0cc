/*
 * Pops up a dialogue bubble whose text and width come from Stc.serifuAry and Stc.serifuFrameAry at
 * the shared index Stc.serifuNo, and advances that index each time. MoveIn with 1 shows two lines
 * in turn; with 0 it shows one. MoveStop cancels the pop and resets take and the delay.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayFukidashiA : MonoBehaviour 
{
	int take;
	public Text serifuText;
	RectTransform thisRect;
	
	FainalFukidashi ffdCs;
	
	public MyAudio sound119;
	
	void Start () 
	{
		thisRect = GetComponent <RectTransform>();
		
		ffdCs = GetComponent <FainalFukidashi>();
	}
	
	/// <summary>
	/// Kept between calls: a 0 set for scene 230, or 1.2 for scene 260, stays until MoveStop resets
	/// it to 0.2.
	/// </summary>
	float delayTime = 0.2f;
	
	public  void MoveIn( int value )
	{
		take = value;
		
		if(Stc.animeSceneNo==230)
		{
			delayTime = 0;
		}
		else
		{
			serifuText.fontSize = 32;
		}
		
		if ( Stc.animeSceneNo == 260 )
		{
			delayTime = 1.2f;
		}

		if ( Stc.animeSceneNo == 270 )
		{
			ffdCs.FadeIn();
		}

		iTween.ScaleTo(gameObject,iTween.Hash("x",1,"y",1,"islocal",true,"time",0.3f,"delay",delayTime,"easetype",iTween.EaseType.easeOutBack,"onstart","MoveInStart","oncomplete","MoveInEnd","oncompletetarget",gameObject));
	}

	void MoveInStart()
	{
		sound119.Play();
		thisRect.localPosition = new Vector3( -32, 180, 0);

		//　セリフを入れる
		serifuText.text = Stc.serifuAry[Stc.serifuNo];
		thisRect.sizeDelta = new Vector2( Stc.serifuFrameAry[Stc.serifuNo], 96 );
		
		Stc.serifuNo++;
		// Clamped, so once 10 is reached every later bubble repeats entry 10.
		if(Stc.serifuNo > 10)
		{
			Stc.serifuNo = 10;
		}
		
		thisRect.localScale = new Vector3(0,0,0);
	}
	
	void MoveInEnd()
	{
		// take 1 counts down to 0 and waits 1.2 s before the second line, so the chain stops after
		// two bubbles.
		if( take == 1 )
		{
			take--;
			delayTime = 1.2f;
			MoveIn(take);
		}
	}
	
	
	public void MoveStop()
	{
		iTween.Stop(gameObject);
		
		// In scene 270 the bubble stays on screen; AnimeEndLastSkip hides it separately.
		if(Stc.animeSceneNo!= 270)
		{
			MoveHidden();
		}

		take = 0;
		delayTime = 0.2f;
	}
	
	public void MoveHidden()
	{
		thisRect.localPosition = new Vector3( -800, 180, 0);
	}
	
}
