/*
 * Fills the nine serif phrase tables, serifuPt0Ary to serifuPt8Ary, with ten alternatives each at
 * indices 0 to 9, so each table needs at least ten slots. Pattern 0 of every table matches the
 * default text that DateSyoki writes into serifuAry 0 to 8.
 */
using UnityEngine;

public class SerifPattern : MonoBehaviour {

	public void PatternData () {
		Stc.serifuPt0Ary[0] = "早啊";
		Stc.serifuPt0Ary[1] = "顾得摸你";
		Stc.serifuPt0Ary[2] = "身体好啊";
		Stc.serifuPt0Ary[3] = "还精神吗";
		Stc.serifuPt0Ary[4] = "早啊";
		Stc.serifuPt0Ary[5] = "咳咳，早啊";
		Stc.serifuPt0Ary[6] = "早啊";
		Stc.serifuPt0Ary[7] = "早啊";
		Stc.serifuPt0Ary[8] = "好啊";
		Stc.serifuPt0Ary[9] = "早啊";

		// Some tables repeat entries. This one has one text for 0–4 and another for 5–9, and table
		// 3 changes its text at index 7.
		Stc.serifuPt1Ary[0] = " 学生们。";
		Stc.serifuPt1Ary[1] = " 学生们。";
		Stc.serifuPt1Ary[2] = " 学生们。";
		Stc.serifuPt1Ary[3] = " 学生们。";
		Stc.serifuPt1Ary[4] = " 学生们。";
		Stc.serifuPt1Ary[5] = " 诸位学生。";
		Stc.serifuPt1Ary[6] = " 诸位学生。";
		Stc.serifuPt1Ary[7] = " 诸位学生。";
		Stc.serifuPt1Ary[8] = " 诸位学生。";
		Stc.serifuPt1Ary[9] = " 诸位学生。";

		Stc.serifuPt2Ary[0] = "开门见山";
		Stc.serifuPt2Ary[1] = " 是个舒服的早晨呢。";
		Stc.serifuPt2Ary[2] = "睡的好吗？";
		Stc.serifuPt2Ary[3] = "符合清晨的印象";
		Stc.serifuPt2Ary[4] = "认为大家会在意";
		Stc.serifuPt2Ary[5] = "下定决心";
		Stc.serifuPt2Ary[6] = "虽然很突然";
		Stc.serifuPt2Ary[7] = "怎么都想说一下";
		Stc.serifuPt2Ary[8] = "非常烦恼来着";
		Stc.serifuPt2Ary[9] = "想了一晚上";

		Stc.serifuPt3Ary[0] = "今天想";
		Stc.serifuPt3Ary[1] = "今天想";
		Stc.serifuPt3Ary[2] = "今天想";
		Stc.serifuPt3Ary[3] = "今天想";
		Stc.serifuPt3Ary[4] = "今天想";
		Stc.serifuPt3Ary[5] = "今天想";
		Stc.serifuPt3Ary[6] = "今天想";
		Stc.serifuPt3Ary[7] = "今早想";
		Stc.serifuPt3Ary[8] = "今早想";
		Stc.serifuPt3Ary[9] = "今早想";

		// All ten entries are identical, so this slot reads the same whichever pattern is picked.
		Stc.serifuPt4Ary[0] = " 。";
		Stc.serifuPt4Ary[1] = " 。";
		Stc.serifuPt4Ary[2] = " 。";
		Stc.serifuPt4Ary[3] = " 。";
		Stc.serifuPt4Ary[4] = " 。";
		Stc.serifuPt4Ary[5] = " 。";
		Stc.serifuPt4Ary[6] = " 。";
		Stc.serifuPt4Ary[7] = " 。";
		Stc.serifuPt4Ary[8] = " 。";
		Stc.serifuPt4Ary[9] = " 。";

		Stc.serifuPt5Ary[0] = "请用心";
		Stc.serifuPt5Ary[1] = "回去后";
		Stc.serifuPt5Ary[2] = "因为是要紧的事";
		Stc.serifuPt5Ary[3] = "因为是重要的事";
		Stc.serifuPt5Ary[4] = "大家也";
		Stc.serifuPt5Ary[5] = "直到说完为止";
		Stc.serifuPt5Ary[6] = "这真的";
		Stc.serifuPt5Ary[7] = "吃惊了吗？";
		Stc.serifuPt5Ary[8] = "难道 这件事";
		Stc.serifuPt5Ary[9] = "因为非常重要";

		Stc.serifuPt6Ary[0] = " 听到最后。";
		Stc.serifuPt6Ary[1] = " 也跟妈妈讲。";
		Stc.serifuPt6Ary[2] = " 好好记住了。";
		Stc.serifuPt6Ary[3] = " 铭刻在心里。";
		Stc.serifuPt6Ary[4] = "一直很在意来着吧？";
		Stc.serifuPt6Ary[5] = " 安静地听。";
		Stc.serifuPt6Ary[6] = " 是重要的事。";
		Stc.serifuPt6Ary[7] = " 我也吃了一惊。";
		Stc.serifuPt6Ary[8] = " 真没想到。";
		Stc.serifuPt6Ary[9] = " 在睡前想回想。";

		Stc.serifuPt7Ary[0] = "首先";
		Stc.serifuPt7Ary[1] = "首先";
		Stc.serifuPt7Ary[2] = "在那之前";
		Stc.serifuPt7Ary[3] = "开始先";
		Stc.serifuPt7Ary[4] = "最初";
		Stc.serifuPt7Ary[5] = "先是";
		Stc.serifuPt7Ary[6] = "总之";
		Stc.serifuPt7Ary[7] = "……嗯，在那之前";
		Stc.serifuPt7Ary[8] = "在说之前";
		Stc.serifuPt7Ary[9] = "先说下";

		// Entries 5–9 repeat entries 0–4 in the same order.
		Stc.serifuPt8Ary[0] = "关于这事的经纬";
		Stc.serifuPt8Ary[1] = "这件事的开端";
		Stc.serifuPt8Ary[2] = "说这事的理由";
		Stc.serifuPt8Ary[3] = "这件事的要点";
		Stc.serifuPt8Ary[4] = "这件事的重要性";
		Stc.serifuPt8Ary[5] = "关于这事的经纬";
		Stc.serifuPt8Ary[6] = "这件事的开端";
		Stc.serifuPt8Ary[7] = "说这事的理由";
		Stc.serifuPt8Ary[8] = "这件事的要点";
		Stc.serifuPt8Ary[9] = "这件事的重要性";

		// With serifuTest false the copy below is skipped. When it is true, pattern testNo (here
		// 9) is copied into serifuAry 0 to 8, and entries 9 and 10 stay as they were.
		bool serifuTest = false;
		int testNo = 9;

		if(serifuTest){
			Stc.serifuAry[0] = Stc.serifuPt0Ary[testNo];
			Stc.serifuAry[1] = Stc.serifuPt1Ary[testNo];
			Stc.serifuAry[2] = Stc.serifuPt2Ary[testNo];
			Stc.serifuAry[3] = Stc.serifuPt3Ary[testNo];
			Stc.serifuAry[4] = Stc.serifuPt4Ary[testNo];

			Stc.serifuAry[5] = Stc.serifuPt5Ary[testNo];
			Stc.serifuAry[6] = Stc.serifuPt6Ary[testNo];
			Stc.serifuAry[7] = Stc.serifuPt7Ary[testNo];
			Stc.serifuAry[8] = Stc.serifuPt8Ary[testNo];
		}
	}

}
