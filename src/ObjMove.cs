/*
 * Slides this UI element over 0.3 s to its anchor point plus x and y, measured from the centre of
 * the canvas rect; z is ignored.
 */
using UnityEngine;

public class ObjMove : MonoBehaviour 
{
	public RectTransform cvRect;
	RectTransform rectTrs;
	float scw; 
	float sch;
	// Use this for initialization
	void Start () 
	{
		rectTrs = GetComponent <RectTransform>();
	}
	
	public void Move( float x, float y, float z )
	{
		scw = cvRect.sizeDelta.x;
		sch = cvRect.sizeDelta.y;
		
		// Example: width 1280 with anchorMax.x 1 gives 1280 - 640 = 640.
		float sx = scw * rectTrs.anchorMax.x - scw * 0.5f;
		float sy = sch * rectTrs.anchorMax.y - sch * 0.5f;
		
		iTween.MoveTo(gameObject,iTween.Hash("x", sx + x,  "y", sy + y, "z",0,"islocal",true,"time", 0.3f , "easetype" ,iTween.EaseType.linear));
	}
}
