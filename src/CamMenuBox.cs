/*
 * Carries the title butterfly object between its title spot (kcPos) and a menu spot (mkPos) along
 * an arc, using its own camera that starts at the main camera's pose. MenuIn and MenuOut place the
 * invisible mover mkMove at one end, store the full distance and start a straight 0.3 s iTween
 * toward the other end. Each frame Update puts mkObj above mkMove by a height worked out from how
 * much of that distance is left. On arrival it snaps, clears flagNo and writes KochoYure.flagNo so
 * that script can start its own motion.
 */
using UnityEngine;

public class CamMenuBox : MonoBehaviour {

    public GameObject mainCam;
    public GameObject mkCam;
    public GameObject mkObj;
    public GameObject mkPos;
    public GameObject mkMove;
    public GameObject kageB;
    public GameObject titleKocho;

    private int flagNo;
    private float disLange;
    private float disThis;

    /// <summary>
    /// Same coordinates that CamMainBox uses for its title pose.
    /// </summary>
    Vector3     kcPos = new Vector3( -9.1f, 0.64f, 16.43f );


    // -----------------------------------
    private void Update () {

        // オブジェクトを持ち上げる
        if ( flagNo == 1 ) {

            disThis = Vector3.Distance( mkMove.transform.position, mkPos.transform.position );

            if ( disThis > 0.1f ) {
                // t is the percent of the trip done, 0 at the start and 100 at the end, and the
                // parabola (2500 - (t-50)^2) * 0.002 is 0 at both ends and 5 at the middle; at t =
                // 25 the lift is (2500 - 625) * 0.002 = 3.75.
                float t = 100 - (disThis / disLange) * 100.0f;
                float h = t - 50;
                h = (2500 - h * h) * 0.002f;

                mkObj.transform.position = new Vector3(    mkMove.transform.position.x,
                                                           mkMove.transform.position.y + h,
                                                           mkMove.transform.position.z         );
            }else{
                // The 0.1 threshold ends the trip near the target, so both objects are snapped
                // exactly onto mkPos.
                mkMove.transform.position = mkPos.transform.position;
                mkObj.transform.position = mkMove.transform.position; 

                flagNo = 0;
                KochoYure.flagNo = 1;
            }
        }

        // オブジェクトを垂らす
        if ( flagNo == 2 ) {

            // The reverse trip uses the same arc, measured against kcPos instead of mkPos.
            disThis = Vector3.Distance( mkMove.transform.position, kcPos );

            if ( disThis > 0.1f ) {
                float t = 100 - (disThis / disLange) * 100.0f;
                float h = t - 50;
                h = (2500 - h * h) * 0.002f;

                mkObj.transform.position = new Vector3(    mkMove.transform.position.x,
                                                           mkMove.transform.position.y + h,
                                                           mkMove.transform.position.z         );
            }else{
                mkMove.transform.position = kcPos;
                mkObj.transform.position = mkMove.transform.position;

                mkCam.SetActive( false );
                titleKocho.SetActive( true );
                kageB.SetActive( true );
                flagNo = 0;
                KochoYure.flagNo = 2;
            }
        }
    }


    // ------------------
    public void MenuIn() {

        // The title butterfly and its shadow are hidden while mkObj stands in for it on the menu
        // camera.
        mkCam.SetActive( true );
        titleKocho.SetActive( false );
        kageB.SetActive( false );

        // カメラの位置をメインカメラに合わせる
        mkCam.transform.position = mainCam.transform.position;
        mkCam.transform.eulerAngles = mainCam.transform.eulerAngles;

        flagNo = 1;

        mkMove.transform.position = kcPos;
        // disLange is the full trip length that Update divides by; it is measured after mkMove is
        // placed at its start point.
        disLange = Vector3.Distance( mkMove.transform.position, mkPos.transform.position );

        // Move
        iTween.MoveTo( mkMove, iTween.Hash(
            "x",mkPos.transform.position.x, "y",mkPos.transform.position.y, "z",mkPos.transform.position.z, "time",0.3f, "easetype",iTween.EaseType.linear
        ));
    }

    //--------------------------------------
    public void MenuOut() {

        // カメラの位置をメインカメラに合わせる
        mkCam.transform.position = mainCam.transform.position;
        mkCam.transform.eulerAngles = mainCam.transform.eulerAngles;

        flagNo = 2;

        mkMove.transform.position = mkPos.transform.position;
        disLange = Vector3.Distance( mkMove.transform.position, kcPos );

        // Move
        iTween.MoveTo( mkMove, iTween.Hash(
            "x",kcPos.x, "y",kcPos.y, "z",kcPos.z, "time",0.3f, "easetype",iTween.EaseType.linear
        ));
    }
}
