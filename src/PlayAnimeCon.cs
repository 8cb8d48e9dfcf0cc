/*
 * Plays scripted camera shots for the scene number held in Stc.animeSceneNo. Each Anime method
 * resets the camera box, places a pivot and puts the camera on its local z axis, then tweens the
 * pivot or camera for tm seconds. That tween's completion calls AnimeEnd, which hands over to the
 * matching PlaySet component's SetEnd. A skip button can be set to appear after stm seconds;
 * pressing it stops the tweens and takes the same ending path after a 0.05 s Invoke. Scene 230
 * ends through Play230Timer instead.
 */
using UnityEngine;

public class PlayAnimeCon : MonoBehaviour 
{
	public GameObject camBox;
	public GameObject mainCam;
	public GameObject pivot;
	public GameObject skipBtn;
	
	/// <summary>
	/// Found with GetComponent on this object in Start, so each scene component must sit beside
	/// this one.
	/// </summary>
	PlaySet200Anime pa200Cs;
	PlaySet210Anime pa210Cs;
	PlaySet220Anime pa220Cs;
	PlaySet240Anime pa240Cs;
	PlaySet250Anime pa250Cs;
	PlaySet260Anime pa260Cs;
	PlaySet270Anime pa270Cs;
	public Play230Timer p230timer;
	
	public PlayFukidashiA pfaCs;
	
	
	void Start () 
	{
		pa200Cs = GetComponent <PlaySet200Anime>();
		pa210Cs = GetComponent <PlaySet210Anime>();
		pa220Cs = GetComponent <PlaySet220Anime>();
		pa240Cs = GetComponent <PlaySet240Anime>();
		pa250Cs = GetComponent <PlaySet250Anime>();
		pa260Cs = GetComponent <PlaySet260Anime>();
		pa270Cs = GetComponent <PlaySet270Anime>();
	}
	

	void camBoxPosSet()
	{
		// Every shot starts from this same camera box pose, so the pivot values are relative to
		// it.
		camBox.transform.position = new Vector3( -9.1f, 0.64f,16.43f );
		camBox.transform.eulerAngles = Vector3.zero ;
	}
	
	void SkipButtonSet()
	{
		skipBtn.SetActive(true);
	}


// 飛ばすボタンが押された	
	public void SkipButtonEvent()
	{
		//　ピボットの動きを止める
		iTween.Stop(pivot);
		// Stops both tweens so their completion cannot call AnimeEnd a second time after the
		// delayed call below.
		iTween.Stop(mainCam);
		
		// フキダシを止める
		pfaCs.MoveStop();
		
		// Scene 230 has no case in AnimeEnd. Its ending goes through the timer, whose TimerStop
		// calls PlaySet230Anime.SetEnd at once.
		if(Stc.animeSceneNo == 230)
		{
			pfaCs.MoveStop();
			Invoke( "TimerStopCall", 0.05f);
		}
		else
		{
			Invoke( "AnimeEnd", 0.05f);
		}
	}
	void TimerStopCall()
	{
		p230timer.TimerStop();
	}

	
//  水平アニメ	
	public void AnimeMoveHorizontal( float ppx, float ppy, float ppz, 
   								 	 float prx, float pry, float prz, 
   							 	     float cpz,	float tm, float mv, float stm )
	{
	// カメラBOX
		camBoxPosSet();
		
	// スキップボタン
		if(stm < 8f && !skipBtn.activeSelf)
		{
			// stm below 8 schedules the button to appear stm seconds in, unless it is already
			// showing. Above 8 hides it, and exactly 8 leaves it unchanged.
			Invoke( "SkipButtonSet", stm);
		}
		else if(stm>8f)
		{
			skipBtn.SetActive(false);
		}
		
	// ピボットをセット
		pivot.transform.localPosition = new Vector3( ppx, ppy, ppz);
		pivot.transform.localEulerAngles = new Vector3( prx, pry, prz);
		
		mainCam.transform.localPosition = new Vector3( 0, 0, cpz );
		// The camera sits on the pivot's local z axis at cpz and turns to face the pivot's world
		// position. The MoveTo that follows adds mv to the pivot's local y only; for example y 1
		// with mv -2 ends at -1.
		mainCam.transform.LookAt(pivot.transform.position);
		
		//  ピボットをAmount分動かす
		iTween.MoveTo(pivot,iTween.Hash("y", pivot.transform.localPosition.y + mv,  "islocal", true, "time", tm , "easetype" ,iTween.EaseType.linear, "oncomplete", "AnimeEnd", "oncompletetarget", gameObject));
	}
	
//  垂直アニメ Z軸	
	public void AnimeMoveVertical( float ppx, float ppy, float ppz, 
   								   float prx, float pry, float prz, 
   							 	   float cpz, float tm, float mv, float stm )
	{
		camBoxPosSet();
		
		// スキップボタン
		if(stm < 8f && !skipBtn.activeSelf)
		{
			Invoke( "SkipButtonSet", stm);
		}
		else if(stm>8f)
		{
			skipBtn.SetActive(false);
		}
		
		pivot.transform.localPosition = new Vector3( ppx, ppy, ppz);
		pivot.transform.localEulerAngles = new Vector3( prx, pry, prz);
		
		// Same setup as the horizontal shot, except that here mv is added to the pivot's local z
		// position.
		mainCam.transform.localPosition = new Vector3( 0, 0, cpz );
		mainCam.transform.LookAt(pivot.transform.position);
		
		//  ピボットをAmount分動かす
		iTween.MoveTo(pivot,iTween.Hash("z", pivot.transform.localPosition.z + mv,  "islocal", true, "time", tm , "easetype" ,iTween.EaseType.linear, "oncomplete", "AnimeEnd", "oncompletetarget", gameObject));
	}

//  ロテーション垂直 Z軸
	public void AnimeRotationVertical  ( float ppx, float ppy, float ppz, 
   								      	 float prx, float pry, float prz, 
   							 	       		   float cpz, float tm, float mv , float stm)
	{
		camBoxPosSet();
		
		// スキップボタン
		if(stm < 8f && !skipBtn.activeSelf)
		{
			Invoke( "SkipButtonSet", stm);
		}
		else if(stm>8f)
		{
			skipBtn.SetActive(false);
		}
		
		pivot.transform.localPosition = new Vector3( ppx, ppy, ppz);
		pivot.transform.localEulerAngles = new Vector3( prx, pry, prz);
		
		mainCam.transform.localPosition = new Vector3( 0, 0, cpz );
		// The RotateTo that follows treats mv as the local y angle to end at, not an amount to
		// add, so the turn goes from pry to mv.
		mainCam.transform.LookAt(pivot.transform.position);

		//  ピボットをAmount分回す
		iTween.RotateTo(pivot,iTween.Hash("y",  mv,  "islocal", true, "time", tm , "easetype" ,iTween.EaseType.linear, "oncomplete", "AnimeEnd", "oncompletetarget", gameObject));
	}

//  Z追い込み	
	public void AnimeMoveCamBackZ( float ppx, float ppy, float ppz, 
   								   float prx, float pry, float prz, 
   							 	   float cpz,  float tm, float mv, float stm )
	{
		camBoxPosSet();
		
		// スキップボタン
		if(stm < 8f && !skipBtn.activeSelf)
		{
			Invoke( "SkipButtonSet", stm);
		}
		else if(stm>8f)
		{
			skipBtn.SetActive(false);
		}
		
		pivot.transform.localPosition = new Vector3( ppx, ppy, ppz);
		pivot.transform.localEulerAngles = new Vector3( prx, pry, prz);
		
		mainCam.transform.localPosition = new Vector3( 0, 0, cpz );
		mainCam.transform.LookAt(pivot.transform.position);
		
		// Here the camera itself moves: mv is added to its local z, so cpz -10 with mv 3 ends at
		// -7.
		iTween.MoveTo(mainCam,iTween.Hash("z", mainCam.transform.localPosition.z + mv,  "islocal", true, "time", tm , "easetype" ,iTween.EaseType.linear, "oncomplete", "AnimeEnd", "oncompletetarget", gameObject));
	}

//   ロテーションちょっと傾けて、4 5レアを作る(立ち)	
	public void AnimeRotationRareSetoDanshi  ( float ppx, float ppy, float ppz, 
   								      	 	   float prx, float pry, float prz, 
   							 	     	        float cpz, float tm, float mv, float stm)
	{
		camBoxPosSet();
		
		// スキップボタン
		if(stm < 8f && !skipBtn.activeSelf)
		{
			Invoke( "SkipButtonSet", stm);
		}
		else if(stm>8f)
		{
			skipBtn.SetActive(false);
		}
		
		pivot.transform.localPosition = new Vector3( ppx, ppy, ppz);
		pivot.transform.localEulerAngles = new Vector3( prx, pry, prz);
		
		// The camera drops 0.5 below the pivot axis and is pitched -10 degrees about x, instead of
		// being aimed with LookAt.
		mainCam.transform.localPosition = new Vector3( 0, -0.5f, cpz );
		mainCam.transform.localEulerAngles = new Vector3( -10, 0, 0 );

		//  ピボットをAmount分回す
		iTween.RotateTo(pivot,iTween.Hash("y",  mv,  "islocal", true, "time", tm , "easetype" ,iTween.EaseType.linear, "oncomplete", "AnimeEnd", "oncompletetarget", gameObject));
		// Runs alongside the rotation, moving the camera 5 along local z and finishing 0.1 s
		// earlier. It has no completion callback, so only the rotation's completion calls
		// AnimeEnd.
		iTween.MoveTo(mainCam,iTween.Hash("z", mainCam.transform.localPosition.z + 5f,   "islocal", true, "time", tm -0.1f , "easetype" ,iTween.EaseType.linear) );
	}
	
//   ロテーションちょっと傾けて、4 5レアを作る(座り)		
	public void AnimeRotationRareSetoJyoshi  ( float ppx, float ppy, float ppz, 
   								      	 	   float prx, float pry, float prz, 
   							 	     	        float cpz, float tm, float mv, float stm)
	{
		camBoxPosSet();
		
		// スキップボタン
		if(stm < 8f && !skipBtn.activeSelf)
		{
			Invoke( "SkipButtonSet", stm);
		}
		else if(stm>8f)
		{
			skipBtn.SetActive(false);
		}
		
		pivot.transform.localPosition = new Vector3( ppx, ppy, ppz);
		pivot.transform.localEulerAngles = new Vector3( prx, pry, prz);
		
		// Same camera placement as the standing variant; only the values passed in differ.
		mainCam.transform.localPosition = new Vector3( 0, -0.5f, cpz );
		mainCam.transform.localEulerAngles = new Vector3( -10, 0, 0 );

		//  ピボットをAmount分回す
		iTween.RotateTo(pivot,iTween.Hash("y",  mv,  "islocal", true, "time", tm , "easetype" ,iTween.EaseType.linear, "oncomplete", "AnimeEnd", "oncompletetarget", gameObject));
		iTween.MoveTo(mainCam,iTween.Hash("z", mainCam.transform.localPosition.z + 5f,   "islocal", true, "time", tm -0.1f , "easetype" ,iTween.EaseType.linear) );
	}
	
	
//  アニメ終了
	void AnimeEnd()
	{
		// フキダシを止める
		pfaCs.MoveStop();
		
		// Scene numbers not listed here, including 230, do nothing on completion.
		if(Stc.animeSceneNo==200)
		{
			pa200Cs.SetEnd();
		}
		else if(Stc.animeSceneNo==210)
		{
			pa210Cs.SetEnd();
		}
		else if(Stc.animeSceneNo==220)
		{
			pa220Cs.SetEnd();
		}
		else if(Stc.animeSceneNo==240)
		{
			// Scene 240 also resets the camera's local pose to zero before handing over.
			mainCam.transform.localEulerAngles = Vector3.zero;
			mainCam.transform.localPosition = Vector3.zero;
			pa240Cs.SetEnd();
		}
		else if(Stc.animeSceneNo==250)
		{

			pa250Cs.SetEnd();
		}
		else if(Stc.animeSceneNo==260)
		{
			pa260Cs.SetEnd();
		}
		else if(Stc.animeSceneNo==270)
		{

			pa270Cs.SetEnd();
		}
	}	

	public void AnimeEndLastSkip()
	{
		iTween.Stop(pivot);
		iTween.Stop(mainCam);
		
		// フキダシを止める
		pfaCs.MoveStop();
		// Hidden explicitly because MoveStop leaves the bubble in place in scene 270;
		// PlaySet270Anime.SetEnd is then called directly.
		pfaCs.MoveHidden();
		
		pa270Cs.SetEnd();
	}	


}
