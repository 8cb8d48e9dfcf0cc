/*
 * Runs the menu background: MenuIn turns on the background camera and slides bgQuad down to local
 * y 0, and once that tween ends Update starts scrolling its texture. MenuOut stops the scrolling
 * at once, slides the quad back up to y 12 and turns the camera off when that tween ends. The
 * private flagNo is the only state, and only the tween callbacks and MenuOut change it.
 */
using UnityEngine;

public class CamMbBox : MonoBehaviour {

    public GameObject bgCam;
    public GameObject bgQuad;

    private int flagNo;

    // ---------------------------------
    public void MenuIn() {

        bgCam.SetActive( true );

        // The 0.3 s delay holds the slide back until other menu-in animations have begun;
        // scrolling starts only in the completion callback.
        iTween.MoveTo( bgQuad, iTween.Hash(
            "y",0, "islocal",true, "time",0.2f, "delay",0.3f, "easetype",iTween.EaseType.linear, "oncomplete", "MenuIn_Finish", "oncompletetarget",gameObject

        ));
    }
    private void MenuIn_Finish() {
        flagNo = 1;
    }

    // ---------------------------------
    public void MenuOut() {

        // Cleared before the slide-out so the texture stops moving while the quad leaves.
        flagNo = 0;

        iTween.MoveTo( bgQuad, iTween.Hash(
            "y",12, "islocal",true, "time",0.2f, "easetype",iTween.EaseType.linear, "oncomplete", "MenuOut_Finish", "oncompletetarget",gameObject

        ));
    }
    private void MenuOut_Finish() {
        bgCam.SetActive( false );
    }

    // ---------------------------------
    private void Update () {
        
        // loopBackGroundを動かす
        if ( flagNo == 1 ) { 
            // Repeat keeps the offset between 0 and 1, so the tiling loops without growing.
            float x = Mathf.Repeat( Time.time * -0.3f, 1 );
            float y = Mathf.Repeat( Time.time * -0.3f, 1 );
            Vector2 sp = new Vector2( x, y );
            Material mate = bgQuad.GetComponent< Renderer >().material;
            mate.SetTextureOffset( "_MainTex", sp );
        }
    }
}
