/*
 * Runs the results screen. ScoreSet slides the board and title in, then uses Invoke with a growing
 * delay to schedule the label, the score rows, the counted-up total, the rank board with its save,
 * and last the btnDispFlag signal. SetoPlusDisp, called from outside, shows the plus panel when
 * needed and then the buttons, which also start the camera spin through the static camRotFlagNo,
 * music, an ad banner and analytics. ObjectSyoki returns every piece to its start state, and most
 * data flows through static Stc fields.
 */
using UnityEngine;

public class ResultBoard : MonoBehaviour {
		
	RectTransform thisRect;
	public GameObject titleObj;
	RectTransform titleRect;
	public IkiRabel IkiRabelCs;
	public ScoreMiniMove smmCs100;
	public ScoreMiniMove smmCs200;
	public ScoreMiniMove smmCs300;
	public ScoreMiniMove smmCs400;
	public RankBoard rankBoardCs;
	public SetoPlus spCs;
	public BtnResultMirror mirrorCs;
	public BtnResultBack backCs;
	public GameObject tortelioColectionBtn;
	public RectTransform mini400Rect;
	public SaveAndLoad saveLoadCs;
	public GameObject noTouch;
	public UnityEngine.UI.Text wadaiText;
	public UnityEngine.UI.Text totalText;
	public UnityEngine.UI.Text wariaiText;
	public UnityEngine.UI.Text timeHourText;
	public UnityEngine.UI.Text timeMinText;
	public UnityEngine.UI.Text setoIkiText;
	public UnityEngine.UI.Text setoTotalText;
	public TwitterCode twCs;
	public GameObject wadaiTopText;
	public BtnResultReview reviewCs;
	ScoreMas totalSc;
	float tm;
	public ClockCon ccCs;
	public GameObject ffBtn;
	public HighScore highScoreCs;
	public RareSetoObj rareSetoObjCs;
	public SkyManager skyManaCs;
	public RareKochoObj rareKochoObjCs;
	bool plusFlag;

	public ReadLavel readLavelCs;
	public GameObject plusCutObj;

	public MyAudio sound107;
	public MyAudio sound109;
	public MyAudio sound110;
	public MyAudio sound111;
	public MyAudio sound112;
	public MyAudio sound113;
	public MyAudio sound121;
	public MyAudio sound200;
	public MyAudio sound201;
	public MyAudio sound202;
	public GameObject titleLogoObj;
	public ADNW_Manager adnwManaCs;

	public GoogleAnalytics gaCs;
	public GameObject gameBtnObj;
	public YoutuberCs ytCs;


	//   [ResultScene4計算X画面外]   [ResultScene5計算X最終付近]   [ResultScene6X戻り]
	public static int camRotFlagNo = 0;
	public static bool btnDispFlag;


	/// <summary>
	/// Caches the RectTransforms and the ScoreMas on this object; MoveIn, TitleMoveIn,
	/// ScoreTotalDisp and ObjectSyoki all use them, so they must not run before Start.
	/// </summary>
	void Start(){
		thisRect = this.GetComponent<RectTransform>();
		titleRect = titleObj.GetComponent<RectTransform>();
		totalSc = this.GetComponent<ScoreMas>();
	}

	void TestSet(){
		//仮データ
		Stc.nowText = "超恐怖的四谷怪谈";
		Stc.gobi1 = "的";
		Stc.seizonritsu = 99;
		Stc.nowScore = 192452;
		Stc.bonusSetoFlag = false;
		Stc.bonusKochoFlag = true;
		Stc.nowHour = 12;
		Stc.nowMin = 56;
		Stc.setoTotal = 256;
		Stc.setoIki = 88;
		Stc.rankNo = 15;
		Stc.setoPlus = -8;

		ScoreSet();
	}

	public void ScoreSet(){
		//データセット
		totalText.text = "";
		wadaiTopText.SetActive(false);
		// A topic longer than 11 characters gets a line break before the gobi1 suffix; other
		// suffixes are dropped and only the topic is shown.
		if(Stc.gobi1 == "的" || Stc.gobi1 == "的"){
			if(Stc.nowText.Length > 11){
				wadaiText.text = Stc.nowText + "\n" + Stc.gobi1 + "話";
			} else {
				wadaiText.text = Stc.nowText + Stc.gobi1 + "話";
			}
		} else {
			wadaiText.text = Stc.nowText + "話";
		}


		//アイキャッチ持ち上げ
		tm = 0.0f;

		MoveIn();
		TitleMoveIn();

		// Schedule without bonus rows: label at 0.5 s, rows at 1.5 and 1.8 s, total at 2.1 s, rank
		// at 3.1 s, btnDispFlag at 4.6 s. Each bonus row shown adds 0.3 s to every later step, so
		// with both the total comes at 2.7 s and the flag at 5.2 s.
		tm+= 0.5f;
		Invoke("IkiRabelIn",tm);
		timeHourText.text = Stc.nowHour.ToString();
		timeMinText.text = Stc.nowMin.ToString();
		setoIkiText.text = Stc.setoIki.ToString();
		setoTotalText.text = Stc.setoTotal.ToString();
		wariaiText.text = "生存的性别: 男子" + Stc.wariaiA2.ToString() + "人 女子" + Stc.wariaiB2.ToString() + "人";	//新
		tm++;
		Invoke("ScoreMiniIn100",tm);
		tm += 0.3f;
		Invoke("ScoreMiniIn200",tm);
		if(Stc.bonusSetoFlag == true){
			tm += 0.3f;
			Invoke("ScoreMiniIn300",tm);
		}
		// The fourth row sits at y -200 below the third row, or 40 units higher at -160 when the
		// seto bonus row is not shown.
		if(Stc.bonusKochoFlag == true){
			//ぱたーんわけ
			if(Stc.bonusSetoFlag == true){
				mini400Rect.localPosition = new Vector3(mini400Rect.localPosition.x,-200.0f,mini400Rect.localPosition.z);
			} else {
				mini400Rect.localPosition = new Vector3(mini400Rect.localPosition.x,-160.0f,mini400Rect.localPosition.z);
			}
			tm += 0.3f;
			Invoke("ScoreMiniIn400",tm);
		}
		tm += 0.3f;
		Invoke("ScoreTotalDisp",tm);
		tm++;
		Invoke("ScoreRankDisp",tm);
		plusFlag = false;
		if(Stc.setoPlus != 0){
			Stc.zogenFirstFlag = true;//1.1.0
			plusFlag = true;
		}
		tm += 1.5f;
		Invoke("PlusDispSaveCheck",tm);

	}
	public void MoveIn(){
		sound107.Play();
		thisRect.localPosition = new Vector3(-800.0f,100.0f,0.0f);
		iTween.MoveTo(this.gameObject, iTween.Hash("x", 0, "islocal", true,"time", 0.2f,"easetype", iTween.EaseType.linear));		//移動
	}
	public void TitleMoveIn(){
		titleRect.localPosition = new Vector3(800.0f,380.0f,0.0f);
		iTween.MoveTo(titleObj, iTween.Hash("x", 0, "islocal", true,"time", 0.2f,"easetype", iTween.EaseType.linear));		//移動
	}

	void IkiRabelIn () {
		IkiRabelCs.MoveIn();
		sound107.Play();
	}
	void ScoreMiniIn100 () {
		smmCs100.MoveIn();
		sound109.Play();
	}
	void ScoreMiniIn200 () {
		smmCs200.MoveIn();
		sound109.Play();
	}
	void ScoreMiniIn300 () {
		smmCs300.MoveIn();
		sound109.Play();
	}
	void ScoreMiniIn400 () {
		smmCs400.MoveIn();
		sound109.Play();
	}
	/// <summary>
	/// MakeTotalScore must run first, because it writes the Stc.nowScore and rankNo that the
	/// count-up and ScoreRankDisp read.
	/// </summary>
	void ScoreTotalDisp () {
		//1.2.0変更
		totalSc.MakeTotalScore();
		iTween.ValueTo(this.gameObject, iTween.Hash(
			"from", 0 ,
			"to", Stc.nowScore,"time", 0.5f,"easetype", iTween.EaseType.linear,
			"onupdate", "ScoreTotalDispUpdate","onupdatetarget",this.gameObject,
			"oncomplete", "ScoreTotalDispEnd", "oncompletetarget", this.gameObject
		));

	}
	void ScoreTotalDispUpdate (float value){
		int i = (int)value;
		totalText.text = i.ToString();
	}
	/// <summary>
	/// Only a strictly higher score replaces the high score and brings in the high-score panel.
	/// </summary>
	void ScoreTotalDispEnd(){
		//record記録超え判定
		if(Stc.nowHighScore < Stc.nowScore){
			Stc.nowHighScore = Stc.nowScore;
			highScoreCs.MoveIn();
		}
		sound110.Play();
	}
	/// <summary>
	/// Survival above 20 plays one voice and 20 or below plays the other.
	/// </summary>
	void ScoreRankDisp () {
		 //ランクの表示がいろいろあるよ //記録でボイス分岐
		if(Stc.seizonritsu > 20){
			sound111.Play();
		} else {
			sound112.Play();
		}
		//セーブ読込表示
		rankBoardCs.MoveIn();
		Invoke("ScoreRankDispSaveLavel", 0.8f);

		//続きボタンで記録
		saveLoadCs.DataSave();

		//ADnW		一部改変
		if(!Stc.adfuriFlag){
			adnwManaCs.ADNW_Adfuri_SetActive(true);
		}
	}
	void ScoreRankDispSaveLavel () {
		readLavelCs.MoveIn();
	}
	void PlusDispSaveCheck () {
		btnDispFlag = true;
	}
	/// <summary>
	/// Hides the read label, then either shows the plus panel and brings the buttons in 0.5 s
	/// later, or brings them in at once when setoPlus was zero. muzogenFlag is cleared after use,
	/// so the cut object and its sound appear once.
	/// </summary>
	public void SetoPlusDisp(){
		readLavelCs.MoveOut();
		if(plusFlag){
			//ハメかけ表示
			if(Stc.muzogenFlag){
				plusCutObj.SetActive(true);
				Stc.muzogenFlag = false;
				sound121.Play();
			}else {
				sound113.Play();
			}

			spCs.MoveIn();
			Invoke("btnDisp",0.5f);


		} else {
			btnDisp();
		}

	}

	/// <summary>
	/// Setting camRotFlagNo to 1 makes ResultRotation reset the camera rig on its next Update and
	/// then spin it. noTouch stays active for 0.3 s while the buttons move in.
	/// </summary>
	void btnDisp () {
		TwitterCode.sceneResultFlag = true;
		camRotFlagNo = 1;	//カメラ回転スタート
		noTouch.SetActive(true);
		Stc.noTextCheckFlag = true;
		mirrorCs.MoveIn();
		backCs.MoveIn();
		twCs.MoveIn();
		reviewCs.MoveIn();
		Invoke("NoTouchActiveFalse",0.3f);

		//曲
		if (Stc.soundBgmFlag == 1) {
			sound200.FadePlay (1.0f, 3.0f);
		} else if (Stc.soundBgmFlag == 2) {
			sound201.FadeVolume (1, 1.0f, 3.0f);
		} else if (Stc.soundBgmFlag == 3) {
			sound202.FadePlay (1.0f, 3.0f);
		}

		//ADnW		一部改変
		if(Stc.adfuriFlag){
			adnwManaCs.ADNW_Adfuri_ShowBannerAd(0);
		}
		Stc.adfuriFlag = true;
		//ADnW

//Google Analytics -----------

		GoogleAna ();

//Google Analytics -----------

	}

	void GoogleAna (){
		string sendGoogle = Stc.nowTextGobi + "話";
		gaCs.csClient ("InputField", "Keyword", sendGoogle);
		if (Stc.soundBgmFlag == 9) {
			gaCs.csClient ("OreNoKocho3D", "Result", "ResultBGM_OFF");
		} else if (Stc.soundBgmFlag == 1) {
			gaCs.csClient ("OreNoKocho3D", "Result", "ResultBGM_NORMAL");
		} else if (Stc.soundBgmFlag == 2) {
			gaCs.csClient ("OreNoKocho3D", "Result", "ResultBGM_SP1");
		} else if (Stc.soundBgmFlag == 3) {
			gaCs.csClient ("OreNoKocho3D", "Result", "ResultBGM_SP2");
		}

	}


	void NoTouchActiveFalse () {
		noTouch.SetActive(false);
	}

	/// <summary>
	/// Clears the result flags, resets the serif data, moves the board and title back to the
	/// positions that MoveIn and TitleMoveIn start from, closes every panel and sets the clock to
	/// 0:00.
	/// </summary>
	public void ObjectSyoki () {
		Stc.noTextCheckFlag = false;
		plusCutObj.SetActive(false);
		Stc.cotenObjCheckFlag = false;
		Stc.cotenAnimeFlag = false;
		Stc.bonusSetoSexFlag = false;
		DateSyoki();
		titleRect.localPosition = new Vector3(800.0f,380.0f,0.0f);
		thisRect.localPosition = new Vector3(-800.0f,100.0f,0.0f);
		IkiRabelCs.Close();
		smmCs100.Close();
		smmCs200.Close();
		smmCs300.Close();
		smmCs400.Close();
		rankBoardCs.Close();
		spCs.Close();
		twCs.Close();
		reviewCs.Close();
		highScoreCs.Close();
		rareSetoObjCs.Close();
		skyManaCs.SkyReSet();
		rareKochoObjCs.Close();
		ccCs.ClockSet(0,0);
		ffBtn.SetActive(true);
		Stc.titleFfFlag = true;
		titleLogoObj.SetActive(true);
		if(Application.platform.ToString () == "Android"){
			gameBtnObj.SetActive(true);//1.3.2
		}
		if(TORTELIO_Manager.tortelioFlag && TORTELIO_Manager.tortelioMode == 1 && TORTELIO_Manager.tortelioModeCopy == 1){
			tortelioColectionBtn.SetActive(true);
		}
		ytCs.HideYoutuberBox();
	}

	/// <summary>
	/// camRotFlagNo 0 stops ResultRotation, and setoSetKey 3 makes SetoBox run its type-3 pass once
	/// if its flag5 latch is still false. The first nine serif lines are set back to the same text
	/// that SerifPattern holds as pattern 0.
	/// </summary>
	public void DateSyoki () {
		camRotFlagNo = 0;	//カメラ回転ストップ
		Stc.setoSetKey = 3;
		Stc.serifuAry[0] = "早啊";
		Stc.serifuAry[1] = " 学生们。";
		Stc.serifuAry[2] = "开门见山";
		Stc.serifuAry[3] = "今天想";
		Stc.serifuAry[4] = " 。";			//最初
		Stc.serifuAry[5] = "请用心";
		Stc.serifuAry[6] = " 听到最后。";   //2
		Stc.serifuAry[7] = "首先";
		Stc.serifuAry[8] = "关于这事的经纬";
		Stc.serifuAry[9] = "变长了";
		Stc.serifuAry[10] = " 事情到此为止。";
		Stc.serifuFrameAry[0] = 300;
		Stc.serifuFrameAry[1] = 400;
		Stc.serifuFrameAry[2] = 500;
		Stc.serifuFrameAry[3] = 350;
		Stc.serifuFrameAry[4] = 500;
		Stc.serifuFrameAry[5] = 350;
		Stc.serifuFrameAry[6] = 500;
		Stc.serifuFrameAry[7] = 300;
		Stc.serifuFrameAry[8] = 400;
		Stc.serifuFrameAry[9] = 400;
		Stc.serifuFrameAry[10] = 500;
	}


}
