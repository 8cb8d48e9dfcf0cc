/*
 * Saves a finished play. It stores the topic as last played, applies setoPlus to setoTotal, marks
 * collection entries, and folds the result into a four-slot ranking held in Stc.scoAryA/B/C. It
 * then sets the PlayMaker int sqPlayKey to 5.
 */
using UnityEngine;

public class SaveAndLoad : MonoBehaviour {
	
	public PlayMakerFSM fsm;
	public static int setoTotalCopy;

	public void DataSave(){
		Stc.lastText = Stc.nowText;
		Stc.lastGobi = Stc.gobi1;
		//新規
		setoTotalCopy = Stc.setoTotal;
		Stc.setoTotal += Stc.setoPlus;
		Stc.setoTotal = Mathf.Clamp(Stc.setoTotal,Stc.setoTotalFloor,Stc.setoTotalCeil);
		//以上

		Stc.onePlayFlag = true;
		//図鑑の記録
		Stc.zukanRankGetAry[Stc.rankNo] = 1;
		Stc.zukanSeizonGetAry[IkiRabel.ikiLabelNo] = 1;

		MakeScoreRanking();
		fsm.FsmVariables.GetFsmInt("sqPlayKey").Value = 5;
	}
	/// <summary>
	/// Slot 0 holds the highest score. If the topic is already listed with a higher or equal score,
	/// the list is left unchanged. If its listed score is lower, the slots below it move up and the
	/// new entry goes into slot 3.
	/// </summary>
	private void MakeScoreRanking (){
		string newText = Stc.nowTextGobi + "話";	//ロード読込と同じ処理
		int newSeizon = Stc.seizonritsu;
		int newScore = Stc.nowScore;
		bool kizonFlag = false;
		//0が最大
		if(Stc.scoAryA[0] == newText){
			if(Stc.scoAryC[0] < newScore){
				Stc.scoAryA[0] = Stc.scoAryA[1];
				Stc.scoAryB[0] = Stc.scoAryB[1];
				Stc.scoAryC[0] = Stc.scoAryC[1];
				Stc.scoAryA[1] = Stc.scoAryA[2];
				Stc.scoAryB[1] = Stc.scoAryB[2];
				Stc.scoAryC[1] = Stc.scoAryC[2];
				Stc.scoAryA[2] = Stc.scoAryA[3];
				Stc.scoAryB[2] = Stc.scoAryB[3];
				Stc.scoAryC[2] = Stc.scoAryC[3];
				Stc.scoAryA[3] = newText;
				Stc.scoAryB[3] = newSeizon;
				Stc.scoAryC[3] = newScore;
			} else {
				kizonFlag = true;
			}
		} else if(Stc.scoAryA[1] == newText){
			if(Stc.scoAryC[1] < newScore){
				Stc.scoAryA[1] = Stc.scoAryA[2];
				Stc.scoAryB[1] = Stc.scoAryB[2];
				Stc.scoAryC[1] = Stc.scoAryC[2];
				Stc.scoAryA[2] = Stc.scoAryA[3];
				Stc.scoAryB[2] = Stc.scoAryB[3];
				Stc.scoAryC[2] = Stc.scoAryC[3];
				Stc.scoAryA[3] = newText;
				Stc.scoAryB[3] = newSeizon;
				Stc.scoAryC[3] = newScore;
			} else {
				kizonFlag = true;
			}
		} else if(Stc.scoAryA[2] == newText){
			if(Stc.scoAryC[2] < newScore){
				Stc.scoAryA[2] = Stc.scoAryA[3];
				Stc.scoAryB[2] = Stc.scoAryB[3];
				Stc.scoAryC[2] = Stc.scoAryC[3];
				Stc.scoAryA[3] = newText;
				Stc.scoAryB[3] = newSeizon;
				Stc.scoAryC[3] = newScore;
			} else {
				kizonFlag = true;
			}
		} else if(Stc.scoAryA[3] != newText || Stc.scoAryC[3] < newScore){
			// A topic not on the list replaces slot 3 whatever that slot held, even if the new
			// score is lower; slot 3's own topic replaces it only with a higher score.
			Stc.scoAryA[3] = newText;
			Stc.scoAryB[3] = newSeizon;
			Stc.scoAryC[3] = newScore;
		} else {
			kizonFlag = true;
		}
		if(kizonFlag){
			return;
		}
		//いれかえよう
		for(int i = 2; i >= 0; i--){
			if(Stc.scoAryC[i + 1] >= Stc.scoAryC[i]){
				string tmText = Stc.scoAryA[i + 1];
				int tmSeizon = Stc.scoAryB[i + 1];
				int tmScore = Stc.scoAryC[i + 1];
				Stc.scoAryA[i + 1] = Stc.scoAryA[i];
				Stc.scoAryB[i + 1] = Stc.scoAryB[i];
				Stc.scoAryC[i + 1] = Stc.scoAryC[i];
				Stc.scoAryA[i] = tmText;
				Stc.scoAryB[i] = tmSeizon;
				Stc.scoAryC[i] = tmScore;
			} else {
				break;
			}
		}
	}
}
