/*
 * Builds the rare-item carousels and opens or closes one of them. Setting instantiates one model
 * per seto and kocho item, lines them up under setoBox and kochoBox, keeps them in static arrays
 * and hides both boxes. MoveIn then sets the mode, shows the matching box and scroll view, and
 * slides charaBox up; Close hides them again. The two static name strings are written by
 * ZukanFocusObj and read by ZukanNameText.
 */
using UnityEngine;

public class ZukanRareScrollView : MonoBehaviour 
{
	/// <summary>
	/// Capacity is 500, so Stc.rareSetoMax and Stc.rareKochoMax must not exceed it.
	/// </summary>
	public static GameObject[] zKochoObjAry = new GameObject[500];
	public static GameObject[] zSetoObjAry = new GameObject[500];

	public RareKochoObj rareKochoObjCs;
	public RareSetoObj rareSetoObjCs;
	public GameObject kochoBox;
	public GameObject setoBox;
	public GameObject charaBox;
	public GameObject setoSv;
	public GameObject kochoSv;
	public Material noneMat;
	/// <summary>
	/// This is the spacing between neighbouring models along local x; item 3 sits at 5.7.
	/// </summary>
	private float objLength = 1.9f;

	public static string objNameSeto = string.Empty;
	public static string objNameKocho  = string.Empty;

	public void Setting(){
		for(int y=0;y<Stc.rareSetoMax;y++){
			GameObject zObj = rareSetoObjCs.PrefubObjSet (y);
			GameObject zObj2 = Instantiate (zObj);
			zObj2.transform.parent = setoBox.transform;
			zObj2.transform.localPosition = new Vector3 (0f+(objLength*y),0f,0f);
			zObj2.transform.localEulerAngles = new Vector3 (0f,200f,0f);
			zSetoObjAry [y] = zObj2;
			// Unobtained items keep their shape, but their child "default" gets noneMat.
			if (RareSetoObj.zukanSetoGetAry [y] == 0) {
				GameObject noonMatC = zObj2.transform.Find ("default").gameObject;
				noonMatC.GetComponent<Renderer> ().material = noneMat;
			}
		}
		setoBox.SetActive(false);

		for(int y=0;y<Stc.rareKochoMax;y++){
			GameObject zObj = rareKochoObjCs.PrefubObjSet (y);
			GameObject zObj2 = Instantiate (zObj);
			zObj2.transform.parent = kochoBox.transform;
			zObj2.transform.localPosition = new Vector3 (0f+(objLength*y),0f,0f);
			zObj2.transform.localEulerAngles = new Vector3 (0f,200f,0f);
			zKochoObjAry [y] = zObj2;
			if (RareKochoObj.zukanKochoGetAry [y] == 0) {
				GameObject noonMatC = zObj2.transform.Find ("default").gameObject;
				noonMatC.GetComponent<Renderer> ().material = noneMat;
			}
		}
		kochoBox.SetActive(false);
	}

	public void MoveIn(int value){
		// Only values 2 and 3 show a box; any other value still sets the mode and plays the slide.
		Stc.zukanModeKey = value;
		// charaBox starts 8 units low and moves to local y 0 over 0.2 s.
		charaBox.transform.localPosition = new Vector3 (0f, -8f, 0f);

		if (value == 2) {
			setoBox.SetActive (true);
			setoSv.SetActive (true);
		} else if(value == 3){
			kochoBox.SetActive (true);
			kochoSv.SetActive (true);
		}

		iTween.MoveTo(charaBox,iTween.Hash("y",0,"islocal", true,"time",0.2f,"easetype",iTween.EaseType.linear, "oncomplete","MoveInEnd","oncompletetarget",gameObject));

	}

	void MoveInEnd(){
	}

	public void Close(int value){

		if (value == 2) {
			setoSv.SetActive (false);
			setoBox.SetActive (false);
		} else if(value == 3){
			kochoSv.SetActive (false);
			kochoBox.SetActive (false);
		}
	}
}
