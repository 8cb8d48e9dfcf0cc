using UnityEngine;

public class ZukanScPv : MonoBehaviour
{
	public Transform pvTrs;

	float baiw;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Scales to a 320-unit-wide reference, so on a 640-pixel screen x is halved.
		baiw = 320f / Screen.width;
		transform.position = new Vector3 (pvTrs.position.x*baiw,transform.position.y,transform.position.z);
	}
}
