/*
 * Each frame copies the focused name into this Text: objNameSeto in mode 2, objNameKocho
 * otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

public class ZukanNameText : MonoBehaviour
{
	bool firstFlag = false;
	Text tex;

	// Update is called once per frame
	void Update () {
	
		if(!firstFlag){
			firstFlag = true;
			tex = gameObject.GetComponent<Text>();
		}
		if(Stc.zukanModeKey == 2){
			tex.text = ZukanRareScrollView.objNameSeto;
		}else{
			tex.text = ZukanRareScrollView.objNameKocho;
		}
	}
}
