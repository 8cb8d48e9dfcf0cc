/*
 * Holds the game's shared state as public static fields that the other scripts read and write, so
 * one set of values lasts for the session. The component sets the frame rate in Awake. In Start it
 * keeps the screen awake and fills the fixed tables: lines with their frame counts, rank titles
 * with score thresholds, review links and tweet word lists. Until Start runs, those string arrays
 * hold nulls.
 */
using UnityEngine;

public class Stc : MonoBehaviour
{
	
	/// <summary>
	/// These two constants are joined into the store review links in Start.
	/// </summary>
	private const string iOS_AppID = "YOUR_IOS_APP_ID";
	private const string Android_PackageName = "com.example.placeholder";

	public static string url_iOS = "https://store-link.example/ios";
	public static string url_Android = "https://store-link.example/android";

	public static bool adfuriFlag = false;
	/// <summary>
	/// Fetched from this same object in Start. PatternData is called right after serifuAry is
	/// filled.
	/// </summary>
	SerifPattern serifuPtCs;

	public static int nowScore, nowHighScore;
	public static int nowHour ;
	public static int nowMin ;
	public static int setoIki;
	/// <summary>
	/// SetoBoxNum hides any figure numbered at or above setoTotal. The ceiling of 600 equals the
	/// length of the per-figure arrays below.
	/// </summary>
	public static int setoTotal = 150;
	public static int setoTotalFloor = 100;
	public static int setoTotalCeil = 600;
	
	public static bool zogenFirstFlag = false;
	public static bool onePlayFlag = false;
	public static bool oneKidoFlag = false;
	public static int gameVersion = 100;

	public static int soundBgmFlag = 1;
	public static bool soundSeFlag = true;
	public static bool soundPushTsuchi = true;

	public static bool noTextCheckFlag = false ;
	public static int tenki = 0;

	public static int seizonritsu = 0;
	public static int rankNo = 0;

	public static int setoPlus = 0;
	/// <summary>
	/// Write cursors for danshiAry and jyoshiAry, advanced by SetoBoxNum.StartSetting.
	/// </summary>
	public static int wariaiA = 0, wariaiB = 0;
	public static int wariaiA2 = 0, wariaiB2 = 0;

	/// <summary>
	/// Indexed by figure number. SetoBoxNum treats a setoAry entry of 1 as keeping the starting
	/// pose.
	/// </summary>
	public static int[] setoAry = new int[600];
	public static int[] jyoshiAry = new int[600];
	public static int[] danshiAry = new int[600];
	public static int[] zukanRankGetAry = new int[16];
	public static int[] zukanSeizonGetAry = new int[7];

	public static int rareKochoMax = 0;
	public static int rareSetoMax = 0;
	public static int rareSetoNo = 0;
	public static int rareKochoNo = 0;

	public static int scoreNumTime = 500;
	public static int scoreNumIki = 500;
	public static int scoreNumBonus = 500;
	public static int scoreStoper = 0;

	public static int ctSound;
	public static int zukanModeKey = 9;
    
	public static int eventKey = 0;

	/// <summary>
	/// backPosZ is the running minimum z, and backPosObjDis the running minimum distance to
	/// BackPos. SetoBoxNum only ever lowers them, so their starting values decide whether any
	/// figure can win.
	/// </summary>
	public static float backPosZ = 0f;
	public static float backPosObjDis = 0f;
	public static int backPosObjNo = 0;
	/// <summary>
	/// Fixed x given to BackPos whenever SetoBoxNum moves it.
	/// </summary>
	public static float bkPosX = -9.3f;
	public static int cotenNo = 0;
	public static bool cotenAnimeFlag = false;
	public static bool cotenObjCheckFlag = false;
	public static bool cotenFinalFlag = false;
	/// <summary>
	/// SetoBoxNum sets this to 2 after a tip, with kageActionV3 holding the position, and to 1 when
	/// the end phase undoes it.
	/// </summary>
	public static int kageActionNo = 0;
	public static Vector3 kageActionV3 = new Vector3(0f, 0.01f, 0f);

	public static bool titleFfFlag = true;
	public static bool ResultMirrorFfFlag = false;

	public static bool bonusSetoFlag = false;
	public static bool bonusKochoFlag = false;
	public static bool bonusSetoSexFlag = false;

	public static bool zogenFlag = false;
	public static bool muzogenFlag = false;

	public static bool flag1 = false, flag2 = false, flag3 = false, flag4 = false, flag5 = false;
	public static string nowText = "", nowTextGobi = "", lastText = "", lastGobi = "", utf8Text = "", nowNumText = "";
	public static string url_Review_iOS = "";
	public static string url_Review_Android = "";

	public static string gobi1 = "的";
	public static string gobi2 = "的";
	public static string gobi3 = "";

	public static string tweetText = "";

	public static int serifuNo = 0;
	public static string[] serifuAry = new string[11];
	public static string[] serifuPt0Ary = new string[10];
	public static string[] serifuPt1Ary = new string[10];
	public static string[] serifuPt2Ary = new string[10];
	public static string[] serifuPt3Ary = new string[10];
	public static string[] serifuPt4Ary = new string[10];
	public static string[] serifuPt5Ary = new string[10];
	public static string[] serifuPt6Ary = new string[10];
	public static string[] serifuPt7Ary = new string[10];
	public static string[] serifuPt8Ary = new string[10];
	/// <summary>
	/// Phase key for SetoBoxNum.NiseUpdate: 0 skips the setups, and 1, 2 and 3 select the start,
	/// result and end setups.
	/// </summary>
	public static int setoSetKey = 0;
	public static int[] serifuFrameAry = new int[11];

	public static int[] rankScoreAry = new int[16];
	public static string[] kochoRankAry = new string[16];

	public static string[] zenikiAry = new string[10];
	public static string[] zenshiniAry = new string[10];

	public static int animeSceneNo;
	public static int ani200No = 0;
	public static int ani210No = 0;
	public static int ani220No = 0;
	public static int ani230No = 0;
	public static int ani240No = 0;
	public static int ani250No = 0;
	public static int ani260No = 0;
	public static int ani270No = 0;
	public static int ani280No = 0;

	public static string[] scoAryA = new string[]{"-", "-", "-", "-"};
	public static int[] scoAryB = new int[4];
	public static int[] scoAryC = new int[4];

	/// <summary>
	/// Awake runs before this object's Start, so the 60 fps cap is set before the tables are
	/// filled.
	/// </summary>
	void Awake ()
	{
		Application.targetFrameRate = 60;
	}

	void Start ()
	{
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
        
		#region << 教え諭し用生徒のセリフのセット >>

		serifuAry[0] = "早啊";
		serifuAry[1] = " 学生们。";
		serifuAry[2] = "开门见山";
		serifuAry[3] = "今天想";
		serifuAry[4] = " 。";
		serifuAry[5] = "请用心";
		serifuAry[6] = " 听到最后。";
		serifuAry[7] = "首先";
		serifuAry[8] = "关于这事的经纬";
		serifuAry[9] = "变长了";
		serifuAry[10] = " 事情到此为止。";
        
		//パターン1：普通
		serifuPtCs = GetComponent<SerifPattern>();
		// Needs a SerifPattern on this object. Without one GetComponent returns null, and this
		// call throws.
		serifuPtCs.PatternData();

		#endregion

		#region << セリフの速度用 >>

		// serifuFrameAry and serifuAry both have eleven entries, so index i pairs line i with its
		// frame count.
		serifuFrameAry[0] = 300;
		serifuFrameAry[1] = 400;
		serifuFrameAry[2] = 500;
		serifuFrameAry[3] = 350;
		serifuFrameAry[4] = 500;
		serifuFrameAry[5] = 350;
		serifuFrameAry[6] = 500;
		serifuFrameAry[7] = 300;
		serifuFrameAry[8] = 400;
		serifuFrameAry[9] = 400;
		serifuFrameAry[10] = 500;

		#endregion

		#region << 称号ランク用 >>

		kochoRankAry[0] = "死神校长";
		kochoRankAry[1] = "不妙的校长";
		kochoRankAry[2] = "废物校长";
		kochoRankAry[3] = "见习校长";
		kochoRankAry[4] = "新人校长";
		kochoRankAry[5] = "差一步的校长";
		kochoRankAry[6] = "普通的校长";
		kochoRankAry[7] = "有点人气的校长";
		kochoRankAry[8] = "受到好评的校长";
		kochoRankAry[9] = "能干校长";
		kochoRankAry[10] = "学区第一校长";
		kochoRankAry[11] = "日本第一校长";
		kochoRankAry[12] = "世界第一校长";
		kochoRankAry[13] = "宇宙第一校长";
		kochoRankAry[14] = "神校长";
		kochoRankAry[15] = "校长中的校长";

		// Sixteen ascending thresholds, paired by index with kochoRankAry.
		rankScoreAry[0] = 0;
		rankScoreAry[1] = 20000;
		rankScoreAry[2] = 80000;
		rankScoreAry[3] = 140000;
		rankScoreAry[4] = 180000;
		rankScoreAry[5] = 240000;
		rankScoreAry[6] = 280000;
		rankScoreAry[7] = 320000;
		rankScoreAry[8] = 360000;
		rankScoreAry[9] = 400000;
		rankScoreAry[10] = 440000;
		rankScoreAry[11] = 480000;
		rankScoreAry[12] = 520000;
		rankScoreAry[13] = 560000;
		rankScoreAry[14] = 600000;
		rankScoreAry[15] = 640000;

		#endregion

		#region << 校長レビュー用 >>

		url_Review_iOS = "itms-apps://itunes.apple.com/WebObjects/MZStore.woa/wa/viewContentsUserReviews?type=Purple+Software&id={" + iOS_AppID + "}";
        
		url_Review_Android = "market://details?id=" + Android_PackageName;
        
		// This form, built from iOS_AppID, is the value url_Review_iOS holds once Start finishes.
		url_Review_iOS = "itms-apps://itunes.apple.com/WebObjects/MZStore.woa/wa/viewContentsUserReviews?id=" + iOS_AppID + "&onlyLatestVersion=true&pageNumber=0&sortOrdering=1&type=Purple+Software";

		#endregion

		#region << Tweet用 >>

		// Both word lists have ten entries and stay null until Start fills them.
		zenikiAry[0] = "干燥水果";
		zenikiAry[1] = "修";
		zenikiAry[2] = "动物园";
		zenikiAry[3] = "远藤";
		zenikiAry[4] = "吸尘器";
		zenikiAry[5] = "算盘";
		zenikiAry[6] = "柿子种";
		zenikiAry[7] = "抹手紙";
		zenikiAry[8] = "阿拉伯狒狒";
		zenikiAry[9] = "白菜";

		zenshiniAry[0] = "杀光";
		zenshiniAry[1] = "魔弹爆破";
		zenshiniAry[2] = "魔贯光杀跑";
		zenshiniAry[3] = "除臭剂";
		zenshiniAry[4] = "上村";
		zenshiniAry[5] = "全灭";
		zenshiniAry[6] = "确认申请";
		zenshiniAry[7] = "氰化钾";
		zenshiniAry[8] = "炒韭菜肝";
		zenshiniAry[9] = "榴莲果";

		#endregion

	}
}
