/*
 * Dims the screen with a black Image on this object. Starting fades its alpha from 0 to 0.5 over
 * 0.1 s; ending fades it back to 0 and deactivates the object once that fade completes.
 */
using UnityEngine;
using UnityEngine.UI;

public class NoTouchSelect : MonoBehaviour 
{
	Image panelGoImg;
	
	// Use this for initialization
	void Start () 
	{
		panelGoImg = GetComponent <Image>();
	}
	
	public void NoTouchSelectStart()
	{
		gameObject.SetActive(true);
		iTween.ValueTo( gameObject, iTween.Hash( "from" , 0, "to" , 0.5f ,   "time" ,0.1f , "easetype" ,iTween.EaseType.linear , "onupdate", "Fade" , "onupdatetarget" , gameObject));
	}
	
	public void NoTouchSelectEnd()
	{
		iTween.ValueTo( gameObject, iTween.Hash( "from" , 0.5f, "to" , 0, "time" ,0.1f , "easetype" ,iTween.EaseType.linear , "onupdate", "Fade" , "onupdatetarget" , gameObject, "oncomplete", "FadeEnd", "oncompletetarget", gameObject ));
	}
	
	void Fade(float value)
	{
		panelGoImg.color = new Color( 0, 0, 0, value );
	}
	
	void FadeEnd()
	{
		gameObject.SetActive(false);
	}
}
