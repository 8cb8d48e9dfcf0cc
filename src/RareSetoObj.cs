/*
 * Spawns one of ten helper-figure prefabs under this object and shows its name. Start fills the
 * static name table and Stc.rareSetoMax. Close destroys the clone, and SetoDown lays it on its
 * side. activeFlag keeps the last two from touching a clone that does not exist.
 */
using UnityEngine;
using UnityEngine.UI;

public class RareSetoObj : MonoBehaviour {

	public GameObject[] rareSetoAry = new GameObject[10];
	public Text nameText;

	public static int[] zukanSetoGetAry = new int[10];
	public static int[] zukanSetoHintAry = new int[10];

	public static string[] rareSetoNameAry = new string[10];

	private GameObject activeObj;
	private bool activeFlag;

	void Start () {
		Stc.rareSetoMax = rareSetoAry.Length;
		rareSetoNameAry[0] = "眼镜男子";
		rareSetoNameAry[1] = "夏季水手服女子";
		rareSetoNameAry[2] = "不良男子";
		rareSetoNameAry[3] = "短裤女子";
		rareSetoNameAry[4] = "宇宙人男子";
		rareSetoNameAry[5] = "大叔";
		rareSetoNameAry[6] = "夹克男子";
		rareSetoNameAry[7] = "犬";
		rareSetoNameAry[8] = "裤裙女";
		rareSetoNameAry[9] = "游泳男子";
	}

	public void ActiveTrue (int value) {
		activeFlag = true;
		nameText.text = rareSetoNameAry[value];
		float x = -4.2f;
		bool sexFlag = false;
		// Indices 1, 3 and 8 use x = -2.9 and set Stc.bonusSetoSexFlag; all other indices use x =
		// -4.2 and leave that flag as it was.
		if (value == 1 || value == 3 || value == 8) {
			sexFlag = true;
		}
		if (sexFlag) {
			x = -2.9f;
			Stc.bonusSetoSexFlag = true;
		}
		// Only the world x changes; y and z keep their current values.
		transform.position = new Vector3(x ,transform.position.y , transform.position.z);
		activeObj = Instantiate (rareSetoAry[value]);
		activeObj.transform.parent = transform;
		activeObj.transform.localPosition = Vector3.zero;
		activeObj.transform.localEulerAngles = Vector3.zero;
	}

	public void Close () {
		if (!activeFlag) {
			return;
		}
		activeFlag = false;
		Destroy(activeObj);
	}

	public void SetoDown () {
		if (!activeFlag) {
			return;
		}
		// Turning the clone 90 degrees about z lays it down, and the 0.25 lift keeps it level with
		// the parent position.
		activeObj.transform.localPosition = new Vector3(0 ,0.25f ,0);
		activeObj.transform.localEulerAngles = new Vector3(0 ,0 ,90);
	}

	public GameObject PrefubObjSet (int value) {
		return rareSetoAry[value];
	}
}
