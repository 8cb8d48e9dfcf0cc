/*
 * Records the topic as last played and adds setoPlus to setoTotal, clamped between the floor and
 * the ceiling.
 */
using UnityEngine;

public class ResultSave : MonoBehaviour {

	public void DataSave(){
		Debug.Log ("记录");
		Stc.lastText = Stc.nowText;
		Stc.lastGobi = Stc.gobi1;
		Stc.setoTotal += Stc.setoPlus;
		Stc.setoTotal = Mathf.Clamp(Stc.setoTotal,Stc.setoTotalFloor,Stc.setoTotalCeil);
		Stc.onePlayFlag = true;
	}
}
