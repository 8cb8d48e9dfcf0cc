/*
 * Decides, through a PlayMaker FSM, whether the current text turns the figure into a special
 * variant, and spawns that variant under this object. Start fills 40 static name and hint tables
 * and publishes the table size to Stc.rareKochoMax. The order of calls is: RareKochoChake feeds
 * Stc.nowText to the FSM and clears its outputs; the FSM then fills them; RareKochoSet reads them
 * and spawns a clone; Close removes it.
 */
using UnityEngine;
using UnityEngine.UI;

public class RareKochoObj : MonoBehaviour {

	public PlayMakerFSM fsm;
	public GameObject[] rareKochoAry = new GameObject [40];
	public GameObject[] noRareKochoAry = new GameObject [2];

	public GameObject Kocho;
	public Text rareLabelText;
	private GameObject rareObj;

	/// <summary>
	/// The static tables are shared with other classes and are filled only when Start runs.
	/// </summary>
	public static string[] rareKochoNameAry = new string[40];
	public static int[] zukanKochoGetAry = new int[40];
	public static int[] zukanKochoHintAry = new int[40];

	public static string[] hintText = new string [40];

	/// <summary>
	/// Index of the spawned rare variant by name. It stays 0 when the result is not rare or when no
	/// name matches.
	/// </summary>
	public static int rareKochoAryNo;

	public static bool kochoTransformFlag = false;

	private int transformId;
	private int eventId;
	private bool rare;
	private string kochoName;

	void Start () {
		Stc.rareKochoMax = rareKochoAry.Length;
		rareKochoNameAry[0] = "普通的校长";
			hintText[0] = "在普通的游戏中出现！";
		rareKochoNameAry[1] = "夏服校长";
			hintText[1] = "西服很热啊";
		rareKochoNameAry[2] = "奇妙姿势的校长";
			hintText[2] = "这个○○○不得了！";
		rareKochoNameAry[3] = "双马尾校长";
			hintText[3] = "发型是提示！";
		rareKochoNameAry[4] = "超级校长";
			hintText[4] = "厉害的校长";
		rareKochoNameAry[5] = "和尚校长";
			hintText[5] = "砰砰叮";
		rareKochoNameAry[6] = "爆炸头校长";
			hintText[6] = "头颅爆炸！？";
		rareKochoNameAry[7] = "圣诞校长";
			hintText[7] = "送给好孩子礼物";
		rareKochoNameAry[8] = "机械校长";
			hintText[8] = "嘎嘎嘎，嗡嗡";
		rareKochoNameAry[9] = "白鸟校长";
			hintText[9] = "说道核桃夹子人偶";
		rareKochoNameAry[10] = "囚犯校长";
			hintText[10] = "什么时候能出来呢";
		rareKochoNameAry[11] = "僵尸校长";
			hintText[11] = "被咬到后？";
		rareKochoNameAry[12] = "天使校长";
			hintText[12] = "会带来幸运！？";
		rareKochoNameAry[13] = "恶魔校长";
			hintText[13] = "用灵魂做交换……";
		rareKochoNameAry[14] = "万圣节校长";
			hintText[14] = "领取糖果吧";
		rareKochoNameAry[15] = "人鱼校长";
			hintText[15] = "有的话真想看看";
		rareKochoNameAry[16] = "5胞胎校长";
			hintText[16] = "区分不出来！";
		rareKochoNameAry[17] = "战舰校长";
			hintText[17] = "小心沉没！";
		rareKochoNameAry[18] = "较大的校长";
			hintText[18] = "大一圈……";
		rareKochoNameAry[19] = "宇宙人校长";
			hintText[19] = "我们是……";
		rareKochoNameAry[20] = "国王校长";
			hintText[20] = "住在城堡里哦";
		rareKochoNameAry[21] = "冲浪运动员校长";
			hintText[21] = "大海的男人！";
		rareKochoNameAry[22] = "咖喱校长";
			hintText[22] = "滚土豆派？";
		rareKochoNameAry[23] = "馋鬼校长";
			hintText[23] = "膨胀";
		rareKochoNameAry[24] = "小书包校长";
			hintText[24] = "背着上学";
		rareKochoNameAry[25] = "喵咪校长";
			hintText[25] = "滚喵";
		rareKochoNameAry[26] = "拳击校长";
			hintText[26] = "剑指冠军！";
		rareKochoNameAry[27] = "赤鬼校长";
			hintText[27] = "说到地域的门卫";
		rareKochoNameAry[28] = "运动衫校长";
			hintText[28] = "会发凉呢";
		rareKochoNameAry[29] = "鱼店校长";
			hintText[29] = "这家伙很鲜活哦！";
		rareKochoNameAry[30] = "忍者校长";
			hintText[30] = "是也是也";
		rareKochoNameAry[31] = "暴龙校长";
			hintText[31] = "会吐火哦";
		rareKochoNameAry[32] = "水兵校长";
			hintText[32] = "女学生的服装……";
		rareKochoNameAry[33] = "河童校长";
			hintText[33] = "好像喜欢黄瓜";
		rareKochoNameAry[34] = "贯彻仁义的校长";
			hintText[34] = "在仁义下";
		rareKochoNameAry[35] = "熊先生校长";
			hintText[35] = "某天在森林中";
		rareKochoNameAry[36] = "睡懒觉的校长";
			hintText[36] = "一不小心就会睡懒觉";
		rareKochoNameAry[37] = "绅士的校长";
			hintText[37] = "○○的修养装作○○";
		rareKochoNameAry[38] = "中国裙校长";
			hintText[38] = "儿！";
		rareKochoNameAry[39] = "音乐家校长";
			hintText[39] = "头上的卷发是假发";
	}

	/// <summary>
	/// The FSM outputs are reset so that values left from an earlier search cannot be read by
	/// RareKochoSet if the FSM does not overwrite them.
	/// </summary>
	public void RareKochoChake () {
		kochoTransformFlag = false;
		transformId = 0;
		eventId = 0;
		rare = false;
		kochoName = string.Empty;
		fsm.FsmVariables.GetFsmString("searchText").Value = Stc.nowText;
		fsm.FsmVariables.GetFsmInt("sqKochoTransformId").Value = 0;
		fsm.FsmVariables.GetFsmInt("sqKochoEventId").Value = 0;
		fsm.FsmVariables.GetFsmBool("sqKochoRare").Value = false;
		fsm.FsmVariables.GetFsmInt("finishKey").Value = 1;
	}

	public void RareKochoSet () {
		transformId = fsm.FsmVariables.GetFsmInt("sqKochoTransformId").Value;
		eventId = fsm.FsmVariables.GetFsmInt("sqKochoEventId").Value;
		rare = fsm.FsmVariables.GetFsmBool("sqKochoRare").Value;
		kochoName = fsm.FsmVariables.GetFsmString("sqKochoName").Value;
		rareKochoAryNo = 0;
		if (rare) {
			// This is a linear search by exact name; the first match wins.
			for (int i = 0; i < rareKochoNameAry.Length; i++) {
				if (rareKochoNameAry[i] == kochoName) {
					rareKochoAryNo = i;
					break;
				}
			}
		}
		// Exactly one branch runs: rare, then a non-rare transform, then event-only. A rare result
		// sets Stc.eventKey to any eventId. The transform branch sets it only for eventId values
		// from 5000 to 5999.
		if (rare) {
			Stc.eventKey = eventId;
			Stc.bonusKochoFlag = true;
			rareLabelText.text = kochoName;
			RareKochoSet2();
		} else if (transformId > 0) {
			if (eventId >= 5000 && eventId < 6000) {
				Stc.eventKey = eventId;
			}
			Stc.bonusSetoFlag = false;
			RareKochoSet3();
		} else if (eventId > 0) {
			Stc.bonusSetoFlag = false;
			Stc.eventKey = eventId;
		}
	}

	private void RareKochoSet2 () {
		kochoTransformFlag = true;
		// The prefab is chosen by transformId from the FSM, not by the name match in
		// rareKochoAryNo.
		rareObj = Instantiate (rareKochoAry[transformId]);
		rareObj.transform.parent = transform;
		rareObj.transform.localPosition = Vector3.zero;
		rareObj.transform.localEulerAngles = Vector3.zero;
	}

	private void RareKochoSet3 () {
		kochoTransformFlag = true;
		// This branch is reached only with transformId > 0, so the prefab array needs at least
		// transformId + 1 entries.
		rareObj = Instantiate (noRareKochoAry[transformId]);
		rareObj.transform.parent = transform;
		rareObj.transform.localPosition = Vector3.zero;
		rareObj.transform.localEulerAngles = Vector3.zero;
	}

	public void Close () {
		// The flag guards against destroying anything when no clone was spawned; Close also
		// reactivates Kocho.
		if (kochoTransformFlag) {
			kochoTransformFlag = false;
			Kocho.SetActive(true);
			Destroy(rareObj);
		}
	}

	public GameObject PrefubObjSet (int value) {
		return rareKochoAry[value];
	}
}
