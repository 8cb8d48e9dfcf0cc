using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Sets up a round from the typed topic: every round value comes from the digits of the topic's
/// number string, so the same topic always gives the same round. Then the keyword search, the sky,
/// the students and scene 200.
/// </summary>
public class PlaySet100Data : MonoBehaviour {

	public InputField inputText;
	public PanelCon panelCon;
	public RareKochoObj rareKochoObjCs;
	public RareSetoObj rareSetoObjCs;
	public YoutuberCs ytCs;
	public SkyManager skyManaCs;
	public KokubanMove kokubanCs;
	public GameObject MenuCamBox;
	public GameObject MenuBgCamBox;

	PlaySet200Anime pa200Cs;

	// The white panel's fade-out, after which the keyword search has answered.
	float fadeTime = 0.5f;

	void Start () {
		pa200Cs = GetComponent<PlaySet200Anime>();
	}

	public void SetStart () {
		Stc.nowText = inputText.text;
		Stc.nowTextGobi = Stc.nowText + Stc.gobi1;
		// The SHA-256 of the topic with its ending, each byte mod 10 as one digit: 32 digits, each 0-9.
		byte[] hash = System.Security.Cryptography.SHA256.HashData(System.Text.Encoding.UTF8.GetBytes(Stc.nowTextGobi));
		Stc.nowNumText = string.Empty;
		for (int i = 0; i < hash.Length; i++) {
			Stc.nowNumText += hash[i] % 10;
		}

		//ラウンドの初期化
		Stc.flag1 = false;
		Stc.flag2 = false;
		Stc.flag3 = false;
		Stc.flag4 = false;
		Stc.flag5 = false;
		Stc.wariaiA = 0;
		Stc.wariaiB = 0;
		System.Array.Clear(Stc.setoAry, 0, Stc.setoAry.Length);
		Stc.backPosZ = 9999f;
		Stc.backPosObjDis = 9999f;
		Stc.serifuNo = 0;
		Stc.eventKey = 0;
		Stc.bonusSetoFlag = false;
		Stc.bonusKochoFlag = false;
		Stc.bonusSetoSexFlag = false;
		Stc.muzogenFlag = false;
		ResultBoard.btnDispFlag = false;
		PlaySet270Anime.lastSkipFlag = false;
		TORTELIO_Manager.tortelioModeCopy = TORTELIO_Manager.tortelioMode;

		//セリフのパターン
		int p = Digit(0);
		Stc.serifuAry[0] = Stc.serifuPt0Ary[p];
		Stc.serifuAry[1] = Stc.serifuPt1Ary[p];
		Stc.serifuAry[2] = Stc.serifuPt2Ary[p];
		Stc.serifuAry[3] = Stc.serifuPt3Ary[p];
		Stc.serifuAry[4] = Stc.serifuPt4Ary[p];
		Stc.serifuAry[5] = Stc.serifuPt5Ary[p];
		Stc.serifuAry[6] = Stc.serifuPt6Ary[p];
		Stc.serifuAry[7] = Stc.serifuPt7Ary[p];
		Stc.serifuAry[8] = Stc.serifuPt8Ary[p];

		// ScoreMas caps the time at 12:59.
		Stc.nowHour = (Digit(1) * 10 + Digit(2)) % 13;
		Stc.nowMin = (Digit(3) * 10 + Digit(4)) % 60;
		int seizon = (Digit(5) * 10 + Digit(6)) * 100 / 99;
		Stc.setoIki = Stc.setoTotal * seizon / 100;
		Stc.seizonritsu = Stc.setoIki * 100 / Stc.setoTotal;

		Stc.tenki = 0;
		if (Digit(7) == 9) {
			Stc.tenki = 2;
		} else if (Digit(7) >= 7) {
			Stc.tenki = 1;
		}

		// At most ten figures show the change; the total's floor and ceiling may cut it.
		Stc.setoPlus = Mathf.Clamp((Stc.seizonritsu - 50) / 5, -10, 10);
		int total = Stc.setoTotal + Stc.setoPlus;
		if (Stc.setoPlus != 0 && (total < Stc.setoTotalFloor || total > Stc.setoTotalCeil)) {
			Stc.muzogenFlag = true;
		}

		Stc.cotenNo = Digit(8) == 0 ? 1 : 0;
		Stc.bonusSetoFlag = Digit(9) == 0;
		Stc.rareSetoNo = Digit(10);

		// The FSM searches the topic and answers on a later frame.
		rareKochoObjCs.RareKochoChake();

		skyManaCs.StartSet();
		//生徒の配置
		Stc.setoSetKey = 1;
		// GameEndStartSet turns these back on.
		MenuCamBox.SetActive(false);
		MenuBgCamBox.SetActive(false);
		panelCon.FadeWhiteIn(1, 1, 1, 1, 0, fadeTime, 0, false, 2);
		kokubanCs.MoveIn();

		Invoke("SetStartEnd", fadeTime);
	}

	void SetStartEnd () {
		// A keyword transform can cancel the rare student.
		rareKochoObjCs.RareKochoSet();
		ytCs.CheckYoutuber(Stc.eventKey);
		if (RareKochoObj.kochoTransformFlag) {
			rareKochoObjCs.Kocho.SetActive(false);
		}
		if (Stc.bonusSetoFlag) {
			rareSetoObjCs.ActiveTrue(Stc.rareSetoNo);
			RareSetoObj.zukanSetoGetAry[Stc.rareSetoNo] = 1;
		}
		//図鑑の記録
		if (Stc.bonusKochoFlag) {
			RareKochoObj.zukanKochoGetAry[RareKochoObj.rareKochoAryNo] = 1;
		}
		// A creator's event unlocks its entry and the creators button.
		if (Stc.eventKey >= 5000 && Stc.eventKey < 5096) {
			TORTELIO_Manager.tortelioCmpAry[Stc.eventKey - 5000] = 1;
			TORTELIO_Manager.tortelioMode = 1;
		}
		pa200Cs.SetStart();
	}

	int Digit (int i) {
		return Stc.nowNumText[i] - '0';
	}
}
