/*
 * Waits two seconds with an iTween value tween, then calls SetEnd on PlaySet230Anime. TimerStop
 * cancels the wait and ends at once.
 */
using UnityEngine;

public class Play230Timer : MonoBehaviour 
{
	public PlaySet230Anime pa230Cs;
	
	public void Timer()
	{
		iTween.ValueTo( gameObject, iTween.Hash( "from" , 0, "to" , 1 , "time" ,2f , "onupdate", "TimerUpdate" , "oncomplete", "TimerEnd", "oncompletetarget", gameObject ));
	}
	
	void TimerUpdate( float value )
	{
	}
	
	void TimerEnd()
	{
		pa230Cs.SetEnd();
	}
	
	public void TimerStop()
	{
		iTween.Stop(gameObject);
		TimerEnd();
	}
}
