/*
 * Starts and stops seven Event_GogogoSub pieces together. MoveIn passes each piece its array
 * index, which the piece uses to stagger its fade-in.
 */
using UnityEngine;

public class Event_GogogoMain : MonoBehaviour {

    public GameObject[] eventObjAry = new GameObject[ 7 ];
    private Event_GogogoSub[] eventCsAry = new Event_GogogoSub[ 7 ];

	// Use this for initialization
	void Start () {
	
        // Must run before MoveIn or MoveStop, which call the cached scripts.
        for ( int i=0; i< eventObjAry.Length; i++ ) {
            eventCsAry[ i ] = eventObjAry[ i ].GetComponent< Event_GogogoSub >();
        }
	}


    // -------------------------------------
    public void MoveIn () {

        for ( int i=0; i< eventObjAry.Length; i++ ) {
            // Index i becomes a delay of i * 0.2 s, so the pieces fade in one after another.
            eventCsAry[ i ].MoveIn( i );
        }

    }

    // -------------------------------------
    public void MoveStop () {

        for ( int i=0; i< eventObjAry.Length; i++ ) {
            eventCsAry[ i ].MoveStop();
        }

    }

}
