using UnityEngine;

public class ZukanScPv : MonoBehaviour
{
	public Transform pvTrs;

	float baiw;
	float pvPosx;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Scales to a 320-unit-wide reference, so on a 640-pixel screen x is halved.
		baiw = 320f / Screen.width;
		pvPosx = pvTrs.position.x;
		transform.position = new Vector3 (pvPosx*baiw,transform.position.y,transform.position.z);
	}
}
