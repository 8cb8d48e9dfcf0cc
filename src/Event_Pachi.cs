/*
 * Reveals six objects one at a time by tweening a counter from 0 to 7 over 2 s after a 0.2 s
 * delay. Each update turns on the object for the counter's band, so they appear from the last
 * array slot to the first and stay on until MoveStop hides all six.
 */
using UnityEngine;

public class Event_Pachi : MonoBehaviour {

    public GameObject[] eventObjAry = new GameObject[ 6 ];

    // -------------------------------
    public void MoveIn() {

        iTween.ValueTo( gameObject, iTween.Hash(
            "from", 0, "to", 7, "time", 2, "delay",0.2f, "easetype", iTween.EaseType.linear, "onupdate", "MoveInUpdate",
            "onupdatetarget",gameObject, "oncomplete", "MoveInEnd", "oncompletetarget", gameObject));
    }
    
    // -------------------------------
    private void MoveInUpdate( float value ) {

        // Bands go in reverse: 0–1 turns on slot 5, 1–2 slot 4, and so on up to 5–6 for slot 0;
        // values of 6 or more turn on nothing. A value of 2.4 turns on slot 3.
        if ( value >= 6 ) {
        }else
        if ( value >= 5 ) {
            eventObjAry[ 0 ].SetActive ( true );
        }else
        if ( value >= 4 ) {
            eventObjAry[ 1 ].SetActive ( true );
        }else
        if ( value >= 3 ) {
            eventObjAry[ 2 ].SetActive ( true );
        }else
        if ( value >= 2 ) {
            eventObjAry[ 3 ].SetActive ( true );
        }else
        if ( value >= 1 ) {
            eventObjAry[ 4 ].SetActive ( true );
        }else
        if ( value >= 0 ) {
            eventObjAry[ 5 ].SetActive ( true );
        }

    }

    // -------------------------
    private void MoveInEnd() {
    }

    // -------------------------
    public void MoveStop() {

        // Stops the counter tween first so a late update cannot turn a slot back on after the loop
        // hides it.
        iTween.Stop ( gameObject );

        for ( int i=0; i<6; i++ ) {
            eventObjAry[ i ].SetActive( false );
        }
    }
    
}
