/*
 * Each instance drives one numbered figure through a round. A caller passes a phase value to
 * NiseUpdate, and the shared Stc.setoSetKey picks which of three one-shot setups runs:
 * StartSetting, KekkaSetting or EndSetting. The last three characters of the object's name give
 * its number, and the character before them gives a group digit. These decide whether the figure
 * is shown, which Stc array records it, and whether it is moved away for the bonus. During the
 * check phase each shown instance compares its distance to the BackPos object, and the nearest one
 * is recorded in Stc. That figure alone can play the tipping animation instead of dropping.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class SetoBoxNum : MonoBehaviour
{

	/// <summary>
	/// Children are found by name in Start. kageA sits under setoUp, so it is only visible while
	/// setoUp is active.
	/// </summary>
	GameObject setoUp, setoDownA, setoDownB, kageA;
	Transform bkPosTrs;

	/// <summary>
	/// Each setup method sets its own flag and clears the other two. Repeated NiseUpdate calls in
	/// the same phase therefore run it once, and moving to another phase re-arms the rest.
	/// </summary>
	bool startFlag, kekkaFlag, endFlag;
	int objNo, objSex;

	/// <summary>
	/// cotenCheckFlag limits the distance check to once per round, and cotenFlag arms this figure
	/// for CotenAnime. EndSetting clears both.
	/// </summary>
	bool cotenFlag, cotenCheckFlag;

	void Start ()
	{
		setoUp = transform.Find("SetoUp").gameObject;
		setoDownA = transform.Find("SetoDownA").gameObject;
		setoDownB = transform.Find("SetoDownB").gameObject;
		kageA = setoUp.transform.Find("Kage").gameObject;
        
		setoUp.SetActive(false);
		setoDownA.SetActive(false);
		setoDownB.SetActive(false);
        
		// The name must end in four numeric characters. For example, a name ending "1042" gives
		// objNo 42 (from "042") and objSex 1. A shorter or non-numeric suffix makes int.Parse
		// throw.
		objNo = int.Parse( gameObject.name.Substring( gameObject.name.Length - 3, 3) );
		objSex = int.Parse( gameObject.name.Substring( gameObject.name.Length - 4, 1) );
        
		// If no active object named BackPos exists, Find returns null and the GetComponent call
		// throws here.
		bkPosTrs = GameObject.Find("BackPos").GetComponent<Transform>();
	}

	/// <summary>
	/// The two coten checks run regardless of setoSetKey. A setup only runs when value equals the
	/// current key, so value 2 while the key is 1 does nothing.
	/// </summary>
	public void NiseUpdate (int value)
	{
		if (!cotenCheckFlag && Stc.cotenObjCheckFlag && value == 7) {
			CotenAnimeCheck();
		}

		if (cotenFlag && Stc.cotenAnimeFlag && value == 8) {
			CotenAnime();
		}
        
		// Key 0 skips the setups, but the coten checks above have already run by this point.
		if (Stc.setoSetKey == 0) {
			return;
		} else if (Stc.setoSetKey == 1 && value == 1) {
			StartSetting();
		} else if (Stc.setoSetKey == 2 && value == 2) {
			KekkaSetting();
		} else if (Stc.setoSetKey == 3 && value == 3) {
			EndSetting();
		}
	}
    
	void StartSetting ()
	{
		if (startFlag)
			return;
		startFlag = true;
		kekkaFlag = false;
		endFlag = false;
        
		// startFlag is already set, so a figure numbered at or above setoTotal stays hidden for
		// the whole phase. With the default 150, numbers 150 and up never appear.
		if (objNo >= Stc.setoTotal)
			return;
        
		setoUp.SetActive(true);
		
		#region << 球体フィットの振り分け >>

		// objSex 1 writes into danshiAry and any other digit into jyoshiAry. wariaiA and wariaiB
		// serve as write cursors and are never reset here. More than 600 writes without a reset
		// would throw IndexOutOfRangeException.
		if (objSex == 1) {
			Stc.danshiAry[Stc.wariaiA] = objNo;
			Stc.wariaiA++;
		} else {
			Stc.jyoshiAry[Stc.wariaiB] = objNo;
			Stc.wariaiB++;
		}

		#endregion

		#region << 飛ばない陣地端用 >>

		// Keeps Stc.backPosZ at the smallest z among the shown figures and moves BackPos there.
		// Nothing here raises the value again.
		if (transform.position.z < Stc.backPosZ) {
			Stc.backPosZ = transform.position.z;
			bkPosTrs.position = new Vector3(Stc.bkPosX, 0f, Stc.backPosZ);
		}
        
		#endregion
        
		#region << ボーナス用 >>

		//生徒の性別判断にあわせて演出を非表示
		if (Stc.bonusSetoFlag && objNo == 6 && !Stc.bonusSetoSexFlag)
			transform.localPosition = new Vector3(transform.localPosition.x, -10f, transform.localPosition.z);
        
		// With bonusSetoFlag on, figure 6 drops to y -10 when bonusSetoSexFlag is false, and
		// figure 7 drops when it is true, so only one of the pair stays in view. EndSetting
		// returns both to y 0.
		if (Stc.bonusSetoFlag && objNo == 7 && Stc.bonusSetoSexFlag)
			transform.localPosition = new Vector3(transform.localPosition.x, -10f, transform.localPosition.z);

		#endregion
        
	}

	void KekkaSetting ()
	{
		if (kekkaFlag)
			return;
		startFlag = false;
		kekkaFlag = true;
		endFlag = false;
        
		if (objNo >= Stc.setoTotal)
			return;
        
		// A setoAry entry of 1 keeps the starting pose: the figure neither drops nor tips.
		if (Stc.setoAry[objNo] == 1)
			return;
        
		#region << 飛ばない陣地用 >>

		// Only the figure recorded by CotenAnimeCheck, and only when cotenNo is 1, keeps setoUp
		// shown. It is armed for CotenAnime and returns before the drop.
		if (Stc.backPosObjNo == objNo && Stc.cotenNo == 1) {
			Stc.cotenFinalFlag = true;
			cotenFlag = true;
			return;
		}

		#endregion

		//ディフォルトで持っている球体の非表示
		setoUp.SetActive(false);
		
		//自由落下
		int setoDownSide = UnityEngine.Random.Range(0, 2);

		// Random.Range with ints excludes the upper bound, so x offset runs -1.0 to 1.0 and z -0.8
		// to 0.8 in 0.1 steps.
		int randX = UnityEngine.Random.Range(-10, 11);
		float ranX = randX * 0.1f;

		int randZ = UnityEngine.Random.Range(-8, 9);
		float ranZ = randZ * 0.1f;

		Vector3 ranPos = new Vector3(ranX, 0f, ranZ);

		// Yaw is a whole number from -30 to 30 degrees.
		int randRot = UnityEngine.Random.Range(-30, 31);
		Vector3 ranRot = new Vector3(0f, randRot, 0f);

		// Range(0, 2) returns 0 or 1, so each drop variant has an even chance.
		if (setoDownSide == 0) {
			setoDownA.SetActive(true);
			setoDownA.transform.localPosition = ranPos;
			setoDownA.transform.localEulerAngles = ranRot;
		} else {
			setoDownB.SetActive(true);
			setoDownB.transform.localPosition = ranPos;
			setoDownB.transform.localEulerAngles = ranRot;
		}
	}

	void CotenAnimeCheck ()
	{
		if (objNo >= Stc.setoTotal)
			return;

		// The flag is set only past the setoTotal check. Hidden figures re-enter on every value-7
		// call but never take part.
		cotenCheckFlag = true;

		float dis = Vector3.Distance(this.transform.position, bkPosTrs.position);

		// This keeps a running minimum across all instances. With Stc.backPosObjDis at its default
		// of 0, no distance is smaller, and backPosObjNo keeps its old value.
		if (dis < Stc.backPosObjDis) {
			Stc.backPosObjDis = dis;
			Stc.backPosObjNo = objNo;
		}
	}

	void CotenAnime ()
	{
		cotenFlag = false;

		// Tips setoUp 90 degrees about local z with a bounce while lowering it to local y 0.25,
		// both over 0.3 s.
		iTween.RotateTo(setoUp, iTween.Hash("z", 90, "islocal", true, "time", 0.3f, "easetype", iTween.EaseType.easeOutBounce));
		iTween.MoveTo(setoUp, iTween.Hash("y", 0.25f, "islocal", true, "time", 0.3f, "easetype", iTween.EaseType.linear));

		kageA.SetActive(false);
		// Hides this figure's shadow, stores setoUp's world position raised by 0.01 in
		// Stc.kageActionV3, and sets kageActionNo to 2.
		Stc.kageActionV3 = new Vector3(setoUp.transform.position.x, setoUp.transform.position.y + 0.01f, setoUp.transform.position.z);
		Stc.kageActionNo = 2;

	}

	void EndSetting ()
	{
		if (endFlag)
			return;
		startFlag = false;
		kekkaFlag = false;
		endFlag = true;

		//飛ばない陣地の置き方を調整
		if (objNo == Stc.backPosObjNo) {
			Stc.kageActionNo = 1;
			kageA.SetActive(true);
			setoUp.transform.localPosition = new Vector3(setoUp.transform.localPosition.x, 0f, setoUp.transform.localPosition.z);
			setoUp.transform.localEulerAngles = Vector3.zero;
		}

		//ボーナスの座標を初期化
		if (objNo == 6 || objNo == 7)
			transform.localPosition = new Vector3(transform.localPosition.x, 0f, transform.localPosition.z);
        
        
		//ディフォルトの球体の非表示
		setoUp.SetActive(false);
		// All visuals and coten state return to the hidden state Start set up, so the next start
		// phase begins clean.
		setoDownA.SetActive(false);
		setoDownB.SetActive(false);
        
		cotenCheckFlag = false;
		cotenFlag = false;
		Stc.cotenFinalFlag = false;
	}
}
