/*
 * Plays a looping camera show on a rig of camBoxTrs, the pivot pvTrs and the camera camTrs.
 * camAngle snaps all three to a start pose and raises the camera. Each iTween completion callback
 * then sets the next shot's pose and starts the next tween: camAngle, MoveEnd1, MoveEnd2,
 * MoveEnd3, MoveEnd4, then MoveEnd1 again. After the first shot, one cycle lasts 8 s (3 + 3 + 1 s
 * of tweens plus a 1 s Invoke) and nothing here stops it. Start must run before camAngle, because
 * the shots write through the transforms it caches.
 */
using UnityEngine;
//--------------------------------------------------------------
public class Anime100 : MonoBehaviour
{
    //--表示オブジェクト----
    public GameObject testKochos;
    public Transform camBoxTrs;
    public GameObject pvObj;
    Transform pvTrs;
    public GameObject camObj;
    Transform camTrs;
    //---------------------
    //--------------------------------------------------------------
	// Use this for initialization
	void Start ()
    {
        pvTrs = pvObj.GetComponent<Transform>();
        camTrs = camObj.GetComponent<Transform>();
    }
    //--------------------------------------------------------------
    public void camAngle()
    {
        testKochos.SetActive(true);
        camBoxTrs.localPosition = new Vector3(-9.1f,0.64f,16.43f);
        camBoxTrs.localEulerAngles = Vector3.zero;
        pvTrs.localPosition = new Vector3(0f,0f,0f);
        pvTrs.localEulerAngles = new Vector3(0f,0f,0f);
        camTrs.localPosition = new Vector3(12.5f,5f,-1f);
        camTrs.localEulerAngles = new Vector3(346f,302f,0f);
        // Raises only the camera's local y to 2 over 3 s. iTween sends the callback by name to
        // this GameObject, so the string must match the MoveEnd1 method name exactly.
        iTween.MoveTo(camObj, iTween.Hash("y",2, "islocal",true,
                                          "time",3f, "delay",0f,
                                          "easetype",iTween.EaseType.linear,
                                          "oncomplete","MoveEnd1",
                                          "oncompletetarget",this.gameObject)); 
    }
    //--------------------------------------------------------------
    void MoveEnd1()
    {
        // Each shot first resets the pivot and camera to fixed poses, so every shot starts the
        // same way however the previous tween ended.
        pvTrs.localPosition = new Vector3(0f,1.15f,0f);
        pvTrs.localEulerAngles = new Vector3(0f,0f,0f);
        camTrs.localPosition = new Vector3(14f,6f,-15f);
        camTrs.localEulerAngles = new Vector3(376f,317f,0f);
        // Turns the pivot to local y 20 degrees over 3 s, which swings the offset camera around
        // it.
        iTween.RotateTo(pvObj, iTween.Hash("y",20, "islocal",true,
                                           "time",3f,"delay",0f, 
                                           "easetype",iTween.EaseType.linear,
                                           "oncomplete","MoveEnd2",
                                           "oncompletetarget",this.gameObject));   
    }
    //--------------------------------------------------------------
    void MoveEnd2()
    {
        pvTrs.localPosition = new Vector3(0f,1.15f,0f);
        pvTrs.localEulerAngles = new Vector3(0f,0f,0f);
        camTrs.localPosition = new Vector3(2f,2.5f,3.9f);
        camTrs.localEulerAngles = new Vector3(20f,206,0f);
        // Swings the pivot the other way, from 0 to -20 degrees, with the camera at a new offset.
        iTween.RotateTo(pvObj, iTween.Hash("y",-20,"islocal",true,
                                           "time",3f,"delay",0f,
                                           "easetype",iTween.EaseType.linear,
                                           "oncomplete","MoveEnd3",
                                           "oncompletetarget",this.gameObject));  
    }
    //--------------------------------------------------------------
    void MoveEnd3()
    {
        pvTrs.localPosition = new Vector3(0f,1.15f,0f);
        pvTrs.localEulerAngles = new Vector3(0f,0f,0f);
        camTrs.localPosition = new Vector3(0f,0f,-47f);
        camTrs.localEulerAngles = new Vector3(0f,0f,0f);
        // Dolly shot: the camera starts at local z -47 and moves to -1.5 in 1 s.
        iTween.MoveTo(camObj, iTween.Hash("z",-1.5f,"islocal",true,
                                          "time",1f,"delay",0f,
                                          "easetype",iTween.EaseType.linear,
                                          "oncomplete","MoveEnd4",
                                          "oncompletetarget",this.gameObject));
    }
    //--------------------------------------------------------------
    void MoveEnd4()
    {
        // Holds for 1 s, then restarts at MoveEnd1 rather than camAngle, so the opening shot plays
        // only once per camAngle call.
        Invoke("MoveEnd1",1f);
    }
}
//--------------------------------------------------------------
