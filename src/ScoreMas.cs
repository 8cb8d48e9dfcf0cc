/*
 * Computes the final score, rank and share text from the Stc play values; ResultBoard calls it
 * just before counting the total up.
 */
using UnityEngine;

public class ScoreMas : MonoBehaviour {
	
	public void MakeTotalScore () {
		//細目を色々加算してみる
		int score = (Stc.nowHour * 60 + Stc.nowMin) * Stc.scoreNumTime;
		score += Stc.setoIki * Stc.scoreNumIki;
		if(Stc.bonusSetoFlag || Stc.bonusKochoFlag){
			score += Stc.scoreNumBonus;
		}
	Stc.nowScore = score;

		Stc.scoreStoper = Stc.setoTotalCeil * Stc.scoreNumIki + 779 * Stc.scoreNumTime + Stc.scoreNumBonus;

		if(Stc.nowScore > Stc.scoreStoper){
			Stc.nowScore = Stc.scoreStoper;
		} else if(Stc.nowScore < 0){
			Stc.nowScore = 0;
		}

		//ランクの計算用

		for (int i = Stc.rankScoreAry.Length - 1; i >= 0; i--) {
			if(Stc.nowScore > Stc.rankScoreAry[i]){
				Stc.rankNo = i;
				break;
			}
		}

				//生存率おまけ
			if(Stc.seizonritsu > 90){
			  Stc.rankNo = Stc.rankNo;
		  } else if(Stc.seizonritsu > 80){
			  Stc.rankNo = Stc.rankNo;
		  } else if(Stc.seizonritsu > 70){
			  Stc.rankNo = Stc.rankNo;
		  } else if(Stc.seizonritsu > 60){
			  Stc.rankNo = Stc.rankNo;
		  } else if(Stc.seizonritsu > 50){
			  Stc.rankNo = Stc.rankNo;
		  } else if(Stc.seizonritsu > 40){
			  Stc.rankNo = Stc.rankNo;
		  } else if(Stc.seizonritsu > 30){
			  Stc.rankNo = Stc.rankNo;
		  } else if(Stc.seizonritsu > 20){
			  Stc.rankNo -= 1;
		  } else if(Stc.seizonritsu > 10){
			  Stc.rankNo -= 2;
		  } else {
			  Stc.rankNo -= 3;
		  }
		  //下限水増し
		  if(Stc.rankNo < 0){
				Stc.rankNo = 0;
		  }

		MakeTwitterText ();
		

	}

	void MakeTwitterText () {
		Stc.tweetText = "『" 
			+ Stc.nowText + Stc.gobi1 + "事』\n" 
				+ Stc.nowScore + "pt" + "（生存率" + Stc.seizonritsu + "%）" 
				+ "\n我的校长3D #kocho3d" 
					+ "\n【iOS】" + Stc.url_iOS 
					+ "\n【Android】" + Stc.url_Android
					+ "\n";	//ツイート
	}

}
