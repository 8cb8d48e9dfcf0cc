/*
 * Spins the result camera rig while ResultBoard.camRotFlagNo is nonzero. The value 1 triggers a
 * one-frame reset of the rig's positions and angles and moves the flag to 2.
 */
using UnityEngine;

public class ResultRotation : MonoBehaviour {
	
	public GameObject camBox;		//[600.8][75.16][927.6]
	public GameObject mainCam;
	public GameObject pivot;
	public static float rotSpeed = 0.02f;
	


	void Update () {
		if(ResultBoard.camRotFlagNo == 0){
			return;
		} else if(ResultBoard.camRotFlagNo == 1){
			ResultBoard.camRotFlagNo++;
			camBox.transform.position = new Vector3(-9.1f,0.64f,16.43f);
			camBox.transform.eulerAngles = new Vector3(0,0,0);
			pivot.transform.localPosition = new Vector3(0,4.0f,-4.0f);
			pivot.transform.localEulerAngles = new Vector3(0,0,0);
			mainCam.transform.localPosition = new Vector3(0,0,-10.0f);
			mainCam.transform.localEulerAngles = new Vector3(20.0f,0,0);
		}
		// The spin rate is 360 × rotSpeed degrees per second: 0.02 gives 7.2 degrees, or one full
		// turn in 50 s.
		pivot.transform.Rotate (0, 360.0f * Time.deltaTime * rotSpeed ,0);
	}
}
