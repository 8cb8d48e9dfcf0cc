/*
 * Wraps the AudioSource on the same object with play, stop and linear volume fades driven by
 * iTween value tweens. The volume read in Start is kept as the level to fade in to and to restore
 * afterwards. Every public entry returns at once while Stc.soundBgmFlag equals 9. Each fade first
 * stops other tweens on this object, so two fades never write the volume at the same time.
 */
using UnityEngine;

//  AudioSoucrの音をフェード制御する
public class MyAudio : MonoBehaviour 
{
	AudioSource sound;
	float defVlm;
	
	void Start () 
	{
		sound = GetComponent<AudioSource>();
		
		defVlm = sound.volume;
	}
	
	public void Play()
	{
		if(Stc.soundBgmFlag==9)
		{
			return;	//  SEオフ
		}
		sound.Play();
	}
	
	public void FadePlay( float dly, float tm )
	{
		if(Stc.soundBgmFlag==9)
		{
			return;	//  SEオフ
		}
		
		iTween.Stop(gameObject);
		
		sound.Play();
		// Zeroed before the tween so nothing is heard at full volume during the delay.
		sound.volume = 0;
		
		iTween.ValueTo( gameObject, iTween.Hash( "from" , 0, "to" , defVlm ,   "time" ,tm ,  "delay" ,dly ,  "easetype" ,iTween.EaseType.linear , "onupdate", "FadePlayUpdate" , "onupdatetarget" , gameObject, "oncomplete", "FadePlayUpEnd", "oncompletetarget", gameObject ));
	}
	
	
	void FadePlayUpdate( float value )
	{
		sound.volume = value;
	}
	
	void FadePlayUpEnd( )
	{
	}
	
	
	//  フェードアウト
	
	public void Stop()
	{
		if(Stc.soundBgmFlag==9)
		{
			return;	//  SEオフ
		}
		sound.Stop();
	}
	
	public void FadeStop( float dly, float tm )
	{
		if(Stc.soundBgmFlag==9)
		{
			return;	//  SEオフ
		}
		
		iTween.Stop(gameObject);
		
		float kVlm = sound.volume;
		
		iTween.ValueTo( gameObject, iTween.Hash( "from" , kVlm, "to" , 0 ,   "time" ,tm ,  "delay" ,dly ,  "easetype" ,iTween.EaseType.linear , "onupdate", "FadeStopUpdate" , "onupdatetarget" , gameObject, "oncomplete", "FadeStopEnd", "oncompletetarget", gameObject ));
	}
	
	void FadeStopUpdate( float value )
	{
		sound.volume = value;
	}
	
	void FadeStopEnd( )
	{
		Stop();
		// Restores the remembered level after stopping, so the next Play is not silent.
		sound.volume = defVlm;
	}
	
	
	
	//  パラメータのみフェードさせたい
	public void FadeVolume( int inOut,  float vm, float tm )
	{
		
		if(Stc.soundBgmFlag==9)
		{
			return;	//  SEオフ
		}
		
		iTween.Stop(gameObject);
		
		float kVlm = sound.volume;
		float setVlm = vm;
		// 1 fades back to the level remembered in Start; any other value fades to vm.
		if(inOut==1)
		{
			setVlm = defVlm;
		}
		
		iTween.ValueTo( gameObject, iTween.Hash( "from" , kVlm, "to" , setVlm ,   "time" ,tm ,   "easetype" ,iTween.EaseType.linear , "onupdate", "FadeVolumeUpdate" , "onupdatetarget" , gameObject, "oncomplete", "FadeVolumeEnd", "oncompletetarget", gameObject ));
	}
	
	void FadeVolumeUpdate( float value )
	{
		sound.volume = value;
	}
	
	void FadeVolumeEnd( )
	{
	}
}
