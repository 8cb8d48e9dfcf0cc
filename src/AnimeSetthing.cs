/*
 * Starts the animation scene: asStert hides both menu cameras, shows kabeB, runs a white fade on
 * the PanelCon, and then starts the Anime100 camera loop. Anime100 must be on the same GameObject,
 * because Start fetches it from there.
 */
using UnityEngine;
//--------------------------------------------------------------
public class AnimeSetthing : MonoBehaviour
{
    Anime100 ani100;
    public PanelCon pcon;
	public GameObject menuCam;
    public GameObject menuBgCam;
	public GameObject kochoObj;
	public GameObject kabeB;
    //--------------------------------------------------------------
	// Use this for initialization
	void Start ()
    {
        ani100 = this.GetComponent<Anime100>();
	}
    //--------------------------------------------------------------
    public void asStert()
    {
        menuCam.SetActive(false);
        menuBgCam.SetActive(false);
        kabeB.SetActive(true);
        asStartEnd();
    }
    //--------------------------------------------------------------
    void asStartEnd()
    {
        pcon.FadeWhiteIn(1f,1f,1f,1f,0f,0.3f,0.2f,false,2); 
        ani100.camAngle();
    }
    //--------------------------------------------------------------
}
