/*
 * Moves the title camera rig through a small state machine in the static flagNo, which
 * ButtonManager and other scripts write. A value of 1 snaps the rig, its pivot and the camera to a
 * fixed title pose once and moves to 2. A value of 2 spins the rig every frame while the camera
 * keeps looking at pivotTitle, and 0 leaves the camera alone.
 */
using UnityEngine;

public class CamMainBox : MonoBehaviour {

    public GameObject camMain;  
    public GameObject pivotTitle;
    public GameObject mcPivot;

    /// <summary>
    /// Starts at 1, so the first Update always applies the title pose.
    /// </summary>
    public static int flagNo = 1;
    public static int rotTitleSpeed = -50;
    
    // ----------------------------
    void Update() {
        
        // ゲームからタイトルにきたとき
        if ( flagNo == 1 ) {
            flagNo++;
            transform.position = new Vector3( -9.1f, 0.64f, 16.43f );
            transform.eulerAngles = new Vector3( -10, 0, 0 );
            mcPivot.transform.localPosition = new Vector3( 0,  6.0f, -6 );
            mcPivot.transform.localEulerAngles = new Vector3( 0, 0, 0 );
            camMain.transform.localPosition = new Vector3( 0, 0, -8 );
            camMain.transform.localEulerAngles = new Vector3( 30, 0, 0 );
        }

        if ( flagNo == 2 ) {
            
            // Degrees per frame = 360 * deltaTime / rotTitleSpeed, so one full turn takes
            // |rotTitleSpeed| seconds; at -50 that is one turn every 50 s in the negative
            // direction. A speed of 0 would divide by zero.
            transform.Rotate( 0, 360 * Time.deltaTime / rotTitleSpeed, 0 );
            camMain.transform.LookAt( pivotTitle.transform.position );
        }
    }
}
