/*
 * Turns two clock hands on the Z axis from an hour and minute value.
 */
using UnityEngine;

public class ClockCon : MonoBehaviour {

    public Transform clockTrsA;
    public Transform clockTrsB;


    // ------------------------
    public void ClockSet( float hour, float min ) {
        // Each hour is -30 degrees and each minute adds -0.5 to the hour hand, plus fixed offsets;
        // at 3:30 this gives -90 + 180 - 240 - 15 = -165.
        float thourA = hour * -30 + 180.0f - 240.0f - (min * 0.5f);
        // Each minute is -6 degrees; at 30 minutes this gives -180 + 180 = 0.
        float tminA = min * -6 + 180.0f;

        clockTrsA.localEulerAngles = new Vector3( 0, 0, thourA );
        clockTrsB.localEulerAngles = new Vector3( 0, 0, tminA );
    }

}
