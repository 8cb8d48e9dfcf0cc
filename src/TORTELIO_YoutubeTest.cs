/*
 * Toggles the shared TORTELIO_Manager.ytFlag, which decides whether nodes show link buttons the
 * next time DispSet runs.
 */
using UnityEngine;
using UnityEngine.UI;

public class TORTELIO_YoutubeTest : MonoBehaviour {
	public void PushButton(){
		if (TORTELIO_Manager.ytFlag == false) {
			TORTELIO_Manager.ytFlag = true;
		} else {
			TORTELIO_Manager.ytFlag = false;
		}
	}
}
