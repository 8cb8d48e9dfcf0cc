/*
 * Acts as the link button on one collection slot. ModeNoSet stores which array index and order the
 * button stands for, and a press logs the item's name and opens its URL from the matching unsorted
 * or sorted arrays.
 */
using UnityEngine;
using UnityEngine.UI;

public class TORTELIO_YtBtn : MonoBehaviour {
	private int nodeNo;
	private int nodeSort;
	public GoogleAnalytics gaCs;

	public void PushYtBtn(){
		// Sort 0 reads the unsorted arrays and any other value reads the sorted ones, so nodeNo
		// must have been set for that same order.
		if (nodeSort == 0) {
			Debug.Log (nodeSort);
			gaCs.csClient ("TORTELIO_Collection", "URL_Link", TORTELIO_Manager.tortelioNameAry [nodeNo]);
			Application.OpenURL (TORTELIO_Manager.tortelioURLAry [nodeNo]);
		} else {
			Debug.Log (nodeSort);
			gaCs.csClient ("TORTELIO_Collection", "URL_Link", TORTELIO_Manager.tortelioNameArySort [nodeNo]);
			Application.OpenURL (TORTELIO_Manager.tortelioURLArySort [nodeNo]);
		}
	}

	public void ModeNoSet(int no, int sort){
		nodeNo = no;
		nodeSort = sort;
	}
}
