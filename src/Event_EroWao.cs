/*
 * Flashes a pink tint on an Image: the alpha rises from 0 to 0.7 over 0.4 s, waits 0.2 s, falls
 * back to 0 over 0.4 s, and then MoveStop resets and hides the object. Each step is an iTween
 * ValueTo whose completion callback starts the next one by name.
 */
using UnityEngine;
using UnityEngine.UI;

public class Event_EroWao : MonoBehaviour {



    public Image    thisImage;

    public void MoveIn () {

        //Image
        thisImage.color = new Color( 1, 0.55f, 1, 0 );

        //on
        gameObject.SetActive( true );

        iTween.ValueTo( gameObject, iTween.Hash(
            "from", 0, "to", 0.7f, "time", 0.4f, "easetype", iTween.EaseType.linear, "onupdate", "MoveInUpdate", "onupdatetarget",gameObject, "oncomplete", "MoveInEnd", "oncompletetarget", gameObject));

    }

    // ---------------------------------
    private void MoveInUpdate( float value ) {
        thisImage.color = new Color( 1, 0.55f, 1, value );
    }

    // ---------------------------------
    private void MoveInEnd() {

        iTween.ValueTo( gameObject, iTween.Hash(
            "from", 0.7f, "to", 0, "time", 0.4f, "delay", 0.2f, "easetype", iTween.EaseType.linear, "onupdate", "MoveInUpdate2", "onupdatetarget",gameObject, "oncomplete", "MoveInEnd2", "oncompletetarget", gameObject));
    }
    // ---------------------------------
    private void MoveInUpdate2( float value ) {
        thisImage.color = new Color( 1, 0.55f, 1, value );
    }

    // ---------------------------------
    private void MoveInEnd2() {
        MoveStop();
    }

    // ---------------------------------
    public void MoveStop() {
        // Also cancels a flash still in progress; the color is reset to transparent white before
        // the object is hidden.
        iTween.Stop( gameObject );
        thisImage.color = new Color( 1, 1, 1, 0 );
        gameObject.SetActive( false );

    }
}
