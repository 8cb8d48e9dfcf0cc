/*
 * Each frame, forwards one-shot signals to all 600 SetoBoxNum entries. The coten flags send 7 and
 * 8, and setoSetKey values 1 to 3 send that number; each signal is guarded by an Stc latch flag
 * that this class never clears.
 */
using UnityEngine;

public class SetoBox : MonoBehaviour {

	public SetoBoxNum[] sbnCsAry = new SetoBoxNum[600];
	
	void Update () {
		if(Stc.setoSetKey == 0){
			return;
		}
		if(Stc.cotenObjCheckFlag && Stc.flag1 == false){
			Stc.flag1 = true;
			ForSetoBoxNum (7);
		}
		if(Stc.cotenAnimeFlag && Stc.flag2 == false){
			Stc.flag2 = true;
			ForSetoBoxNum (8);
		}
		if(Stc.setoSetKey == 0){
			return;
		}
		if(Stc.setoSetKey == 1 && Stc.flag3 == false){
			Stc.flag3 = true;
			ForSetoBoxNum (1);
		} else if(Stc.setoSetKey == 2 && Stc.flag4 == false){
			Stc.flag4 = true;
			ForSetoBoxNum (2);
		} else if(Stc.setoSetKey == 3 && Stc.flag5 == false){
			Stc.flag5 = true;
			ForSetoBoxNum(3);
		}
	}
	void ForSetoBoxNum (int value) {
		// The loop count is fixed at 600, so every slot of sbnCsAry must be filled.
		for (int i = 0; i < 600; i++) {
			sbnCsAry[i].NiseUpdate (value);
		}
	}
}
