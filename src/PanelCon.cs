/*
 * Fades a single-colour Image's alpha between two values with iTween. It stores the colour and an
 * event number so that, on completion, 1 calls SetStart on PlaySet100Data, 2 deactivates the
 * panel, and anything else does nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class PanelCon : MonoBehaviour 
{
	Image panelGoImg;
	
	public PlaySet100Data pySet100Date;
	
	float er;
	float eg;
	float eb;
	bool eactive;
	int eventNo;
	
	void Start () 
	{
		panelGoImg = GetComponent <Image>();
	}
	
	public  void FadeWhiteIn( float sr, float sg, float sb, float sfrom, float sto, float stime, float sdelay, bool sactive, int seventNo  )
	{
		er = sr;
		eg = sg;
		eb = sb;
		eactive = sactive;
		eventNo = seventNo;

		// When false the object is left as it is, so the fade only shows if the panel is already
		// active.
		if(eactive)
		{
			gameObject.SetActive(true);
		}
		
		iTween.ValueTo( gameObject, iTween.Hash( "from" , sfrom, "to" , sto ,  "time" ,stime ,  "delay" ,sdelay ,  "easetype" ,iTween.EaseType.linear ,   "onupdate", "panelUpdate" , "onupdatetarget" , gameObject, "oncomplete", "FadeWhiteInEnd", "oncompletetarget", gameObject ));
	}
	
	
	void panelUpdate( float value )
	{
		panelGoImg.color = new Color( er, eg, eb, value );
	}

	void FadeWhiteInEnd( )
	{
		if(eventNo == 1)
		{
			pySet100Date.SetStart();
		}
		else if(eventNo == 2)
		{
			gameObject.SetActive(false);
		}
	}
}
