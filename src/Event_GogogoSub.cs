/*
 * Shows one piece of a group effect: it shakes without end, fades in after a delay set by its
 * index, stays for 3 s, fades out and hides itself. Each fade is an iTween ValueTo chained through
 * its completion callback, and MoveStop ends every tween on the object, the looping shake
 * included.
 */
using UnityEngine;
using UnityEngine.UI;

public class Event_GogogoSub : MonoBehaviour {

    private bool    getCompFlag;

    private Image   thisImage;

    public void MoveIn ( int value ) {

        // The Image is fetched on the first MoveIn rather than in Start, so it is ready even when
        // the object starts inactive.
        if ( !getCompFlag ) {
            getCompFlag = true;
            thisImage = GetComponent< Image >();
        }

        //on
        gameObject.SetActive( true );

        //Imageゆれ
        iTween.ShakePosition( gameObject , iTween.Hash( "x", 6, "looptype", iTween.LoopType.loop ));

        //初期セット
        thisImage.color = new Color( 1, 1, 1, 0 );
        // Index 3 waits 0.6 s before fading in.
        float delayValue = value * 0.2f;

        iTween.ValueTo( gameObject, iTween.Hash(
            "from", 0, "to", 1, "time", 1, "delay",delayValue, "easetype", iTween.EaseType.linear, "onupdate", "MoveInUpadate",
            "onupdatetarget",gameObject, "oncomplete", "MoveInEnd", "oncompletetarget", gameObject));
    }

    // -------------------------
    private void MoveInUpadate( float value ) {
        thisImage.color = new Color( 1, 1, 1, value );
    }

    // -------------------------
    private void MoveInEnd() {

        // The 3 s delay is how long the piece stays fully visible before the 1 s fade-out.
        iTween.ValueTo( gameObject, iTween.Hash(
            "from", 1, "to", 0, "time", 1, "delay", 3.0f, "easetype", iTween.EaseType.linear, "onupdate", "MoveInUpadate2",
            "onupdatetarget",gameObject, "oncomplete", "MoveInEnd2", "oncompletetarget", gameObject));
    }

    // -------------------------
    private void MoveInUpadate2( float value ) {
        thisImage.color = new Color( 1, 1, 1, value );
    }

    // -------------------------
    private void MoveInEnd2() {
        MoveStop();
    }

    // -------------------------
    public void MoveStop() {
        iTween.Stop( gameObject );

        //off
        gameObject.SetActive( false );
    }
}
