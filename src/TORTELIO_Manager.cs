/*
 * Opens and closes the explanation page reached from the game settings, and keeps the static
 * tables the page's nodes read. Start caches the sort button images and fills the name, URL and
 * order tables once. MoveIn hides the title canvas, shows the background and redraws the nodes,
 * then reveals the parts 0.4 s later. MoveOut hides the parts and title bar, fades the background
 * characters 0.2 s later, and restores the title canvas 0.4 s after that. NodeSetCall rearranges
 * the visit flags into display order, updates the counter and asks every node to redraw for a sort
 * mode. Most of the state is static, so it is shared across classes and outlives this component.
 */
using UnityEngine;
using UnityEngine.UI;

//ゲーム設定に出てくる、説明ページの管理
public class TORTELIO_Manager : MonoBehaviour
{
	/// <summary>
	/// Holds a string number.
	/// </summary>
	public static string tortelioNum;

	//ゲームをスタートする画面のキャンバスとオレのキャンバス
	public GameObject titleCanvas;
	public GameObject tortelioCanvas;
	//コントラストがずれた時に戻すパネル
	public GameObject BackGround;

	//タイトルのあるパネル
	public GameObject titleBar;
	RectTransform titleBarRect;

	//キャンバスサイズ、ネットワーク告知ボタンの配置に使用
	public RectTransform cvRect;
	float scw;
	float sch;

	/// <summary>
	/// Receives the "count/96" text that NodeSetCall writes, where count is the sum of the first 96
	/// visit flags.
	/// </summary>
	public Text cntText;

	/// <summary>
	/// There are 48 nodes for 96 creators. Each DispSet call receives only the sort mode, so which
	/// entries a node shows is decided inside TORTELIO_Node.
	/// </summary>
	public TORTELIO_Node[] tortelioNodeAry = new TORTELIO_Node[48];
	//背景のキャラクター達
	public TORTELIO_BgMove[] tortelioBgMoveAry = new TORTELIO_BgMove[12];

	//アイコンの部分、ソートボタン
	public GameObject[] tortelioParts = new GameObject[5];
	//こしょうセット
	public GameObject[] kochoSet = new GameObject[2];

	/// <summary>
	/// Cached in Start from tortelioParts[2] and [3]. MoveIn sets their sprites each time the page
	/// opens.
	/// </summary>
	Image[] sortImage = new Image[2];
	/// <summary>
	/// The pair is swapped across the buttons on opening: button 0 gets sortSprite[1] and button 1
	/// gets sortSprite[0].
	/// </summary>
	public Sprite[] sortSprite = new Sprite[2];

	//ADNW
	public ADNW_Manager adnwManaCs;

	//メインのフラグは共用で考えた
	public static bool tortelioFlag = true;
	public static bool ytFlag = true;

	//何枚目のノードに行けるのか
	//1になる(今まで行ったことがある)と行けない（次のノードはプラスで指定される）
	public static int[] tortelioCmpAry = new int[500];

	//名前、順番、URL(順番に出したいのでモードに応じて配列を作る）
	public static string[] tortelioNameAry = new string[96];
	/// <summary>
	/// tortelioSortNoAry maps an appearance index to a name-order slot. It must be a permutation of
	/// 0..95, or the *Sort arrays get gaps and overwritten entries.
	/// </summary>
	public static int[] tortelioSortNoAry = new int[96];
	/// <summary>
	/// Indexed the same way as tortelioNameAry, so entry i's URL belongs to entry i's name until
	/// NameSet copies both into display order.
	/// </summary>
	public static string[] tortelioURLAry = new string[96];
	/// <summary>
	/// Rebuilt from tortelioCmpAry on every NodeSetCall, so it reflects the visit flags at the
	/// moment of the last redraw and not later changes.
	/// </summary>
	public static int[] tortelioGetArySort = new int[96];
	/// <summary>
	/// Filled once by NameSet. Slot k holds the name whose tortelioSortNoAry value is k. For
	/// example, entry 13 has value 0 and so supplies slot 0.
	/// </summary>
	public static string[] tortelioNameArySort = new string[96];
	/// <summary>
	/// Filled by the same mapping as tortelioNameArySort, so the two arrays stay aligned slot by
	/// slot.
	/// </summary>
	public static string[] tortelioURLArySort = new string[96];

	//ノードに出す名前をどれにすればいいか
	//0なら登場回数順、1なら名前順
	public static int tortelioMode = 0;
	/// <summary>
	/// This is a copy of tortelioMode whose use lies outside this class.
	/// </summary>
	public static int tortelioModeCopy = 0;

	/// <summary>
	/// Unity calls this once, on the first frame the component is enabled. Until then the sorted
	/// arrays hold only nulls. MoveIn also depends on the sortImage entries cached here.
	/// </summary>
	void Start()
	{
		titleBarRect = titleBar.GetComponent<RectTransform>();

		//ソートボタンの色指定
		sortImage[0] = tortelioParts[2].GetComponent<Image>();
		// tortelioParts[2] and [3] must be the two sort buttons. The array needs at least 4 entries
		// set, and MoveInEnd and MoveOut also activate and hide every entry.
		sortImage[1] = tortelioParts[3].GetComponent<Image>();

		//ノードと一緒に非表示
		BackGround.SetActive(false);

		//自コンポーネントRectのサイズからScreen,cvRectそれぞれのサイズを定義
		scw = cvRect.sizeDelta.x;
		sch = cvRect.sizeDelta.y;

		//名前やユーチューバーのURLの配置情報
		NameSet();
	}

	//ノード詳細ページを出現
	public void MoveIn()
	{
		//バナー再表示
		if (!Stc.adfuriFlag) { adnwManaCs.ADNW_Adfuri_SetActive(true); }

		//タイトルパネル非表示
		titleCanvas.SetActive(false);
		//背景とノード達更新
		BackGround.SetActive(true);

		//名前順なので必ず最初に行く
		NodeSetCall(0);

		//ボタンの配置指定がうまくいってないので、再度呼び出す
		sortImage[0].sprite = sortSprite[1];
		// Together with the line above, this resets both buttons on every opening, whatever mode
		// was chosen last. It matches the fixed NodeSetCall(0) above, so the page always opens in
		// mode 0.
		sortImage[1].sprite = sortSprite[0];

		//背景表示
		for (int i = 0; i < tortelioBgMoveAry.Length; i++){ tortelioBgMoveAry[i].MoveIn(); }
		//こしょうオブジェクト非表示
		for (int i = 0; i < kochoSet.Length; i++) { kochoSet[i].SetActive(false); }

		//自コンポーネントRectのサイズからScreen,cvRectそれぞれのサイズを定義
		scw = cvRect.sizeDelta.x;
		sch = cvRect.sizeDelta.y;

		// The title bar appears at once. The parts wait for MoveInEnd.
		titleBar.SetActive(true);
		// The 0.4 s delay equals the fade time each background character uses in its MoveIn. The
		// sort and scroll parts therefore appear once the backgrounds are fully opaque. Invoke
		// finds the method by its name string, so renaming MoveInEnd breaks this call without a
		// compile error.
		Invoke("MoveInEnd", 0.4f);
	}

	/// <summary>
	/// Runs 0.4 s after MoveIn. It activates every entry of tortelioParts, then decides on the
	/// banner from Stc.adfuriFlag.
	/// </summary>
	void MoveInEnd()
	{
		Debug.Log("aaa");
		//ソートボタンやスクロールボタン表示
		for (int i = 0; i < tortelioParts.Length; i++)	{ tortelioParts[i].SetActive(true);	}
	
		// 広告を表示する
		if (Stc.adfuriFlag) { adnwManaCs.ADNW_Adfuri_ShowBannerAd(0); }
		// Together with the check in MoveIn, this sets the banner order. If the flag starts false,
		// MoveIn re-activates the banner object and this call skips ShowBannerAd. The flag then
		// becomes true, so on every later opening MoveIn skips the re-activation and this call
		// shows the banner instead.
		Stc.adfuriFlag = true;
	}

	//ノード詳細ページを消す
	public void MoveOut()
	{
		//バナーを消す
		adnwManaCs.ADNW_Adfuri_HideBannerAd(0);

		//ソートボタンやスクロールボタン非表示
		for (int i = 0; i < tortelioParts.Length; i++) { tortelioParts[i].SetActive(false); }

		//自コンポーネントRectのサイズからScreen,cvRectそれぞれのサイズを定義
		scw = cvRect.sizeDelta.x;
		sch = cvRect.sizeDelta.y;

		// Hiding the title bar before the background fade makes it vanish first. The background
		// characters stay visible for the next 0.2 s.
		titleBar.SetActive(false);
		// Like the other delayed steps, this relies on Invoke finding the method by name, so
		// MoveOutEnd must keep exactly this name.
		Invoke("MoveOutEnd", 0.2f);
	}

	/// <summary>
	/// Second stage of closing, 0.2 s after MoveOut. It starts every background character's 0.4 s
	/// fade to transparent.
	/// </summary>
	void MoveOutEnd()
	{
		for (int i = 0; i < tortelioBgMoveAry.Length; i++) { tortelioBgMoveAry[i].MoveOut(); }
		// This waits the same 0.4 s as the fades just started, so the title canvas only returns
		// once the background is invisible. Closing therefore takes 0.6 s in total from MoveOut.
		Invoke("MoveOutEnd2", 0.4f);
	}
	/// <summary>
	/// Last stage of closing. It shows the kocho objects and the title canvas again and deactivates
	/// BackGround, reversing what MoveIn did at its start.
	/// </summary>
	void MoveOutEnd2()
	{
		// The kocho objects were deactivated in MoveIn and come back together with the title
		// canvas.
		for (int i = 0; i < kochoSet.Length; i++) { kochoSet[i].SetActive(true); }
		//タイトルページとこしょう表示
		titleCanvas.SetActive(true);
		//ノードページ消す
		BackGround.SetActive(false);
	}

	//並び替えボタンに合わせて情報更新
	public void NodeSetCall(int value)
	{
		// The loop bound is tortelioSortNoAry.Length, which is 96, so only the first 96 of the 500
		// tortelioCmpAry entries are read. The total adds the raw values, so the counter is only a
		// count of visited entries while each value is 0 or 1. For example, five entries set to 1
		// give "5/96".
		int kochoTotal = 0;
		//並び替えた順番の方をインデックスにしてカウント。
		for (int i = 0; i < tortelioSortNoAry.Length; i++)
		{
			// The flag moves from appearance index i to display slot tortelioSortNoAry[i]. For
			// example, tortelioSortNoAry[13] is 0, so tortelioCmpAry[13] becomes
			// tortelioGetArySort[0]. This places it beside the matching tortelioNameArySort and
			// tortelioURLArySort entries.
			tortelioGetArySort[tortelioSortNoAry[i]] = tortelioCmpAry[i];
			kochoTotal += tortelioCmpAry[i];
		}

		//こしょうの数を更新
		cntText.text = kochoTotal.ToString() + "/96";
		// The mode is passed on unchanged. NodeSetCall recounts the flags before redrawing, while
		// NodeSetReCall redraws only.
		NodeSetReCall(value);
	}

	//それぞれのノードページを出現
	public void NodeSetReCall(int value)
	{
		// Every slot of tortelioNodeAry must be assigned. A null slot throws
		// NullReferenceException, and the nodes after it are not redrawn.
		for (int i = 0; i < tortelioNodeAry.Length; i++){ tortelioNodeAry[i].DispSet(value); }
	}

	//名前、ユーチューブ名、URLの作成
	void NameSet()
	{
		// Index i is the appearance index. tortelioSortNoAry[i] gives that entry's display slot,
		// and each name is set next to its slot number. Adding or removing an entry means resizing
		// every 96-length array and changing the "/96" counter text. The new slot numbers must
		// also keep the mapping one-to-one.
		tortelioSortNoAry[0] = 68; tortelioNameAry[0] = "HIKAKIN"; tortelioSortNoAry[1] = 41; tortelioNameAry[1] = "AAAjoken"; tortelioSortNoAry[2] = 65; tortelioNameAry[2] = "一社长"; tortelioSortNoAry[3] = 94; tortelioNameAry[3] = "里昂频道"; tortelioSortNoAry[4] = 29; tortelioNameAry[4] = "咕琪的房间"; tortelioSortNoAry[5] = 44; tortelioNameAry[5] = "SeikinTV"; tortelioSortNoAry[6] = 6; tortelioNameAry[6] = "aiudesk"; tortelioSortNoAry[7] = 75; tortelioNameAry[7] = "Pocky Sweets"; tortelioSortNoAry[8] = 8; tortelioNameAry[8] = "akkoni717"; tortelioSortNoAry[9] = 26; tortelioNameAry[9] = "木下夕夏"; tortelioSortNoAry[10] = 78; tortelioNameAry[10] = "MasuoTV"; tortelioSortNoAry[11] = 3; tortelioNameAry[11] = "PDSKabushikiGaisha"; tortelioSortNoAry[12] = 4; tortelioNameAry[12] = "SRGAME实况"; tortelioSortNoAry[13] = 0; tortelioNameAry[13] = "70cleam"; tortelioSortNoAry[14] = 81; tortelioNameAry[14] = "三浦TV"; tortelioSortNoAry[15] = 45; tortelioNameAry[15] = "濑户宏司"; tortelioSortNoAry[16] = 90; tortelioNameAry[16] = "love movie ch"; tortelioSortNoAry[17] = 51; tortelioNameAry[17] = "TOMIKKU NET"; tortelioSortNoAry[18] = 47; tortelioNameAry[18] = "章鱼米"; tortelioSortNoAry[19] = 1; tortelioNameAry[19] = "k2eizo"; tortelioSortNoAry[20] = 21; tortelioNameAry[20] = "KazuChannel"; tortelioSortNoAry[21] = 84; tortelioNameAry[21] = "宫由"; tortelioSortNoAry[22] = 30; tortelioNameAry[22] = "Kumamiki"; tortelioSortNoAry[23] = 38; tortelioNameAry[23] = "里亲TV"; tortelioSortNoAry[24] = 62; tortelioNameAry[24] = "Noelchannel/拉姆泽"; tortelioSortNoAry[25] = 59; tortelioNameAry[25] = "Noelchannel/阿鲁尼亚"; tortelioSortNoAry[26] = 60; tortelioNameAry[26] = "Noelchannel/戎克"; tortelioSortNoAry[27] = 58; tortelioNameAry[27] = "Noelchannel/阿呣呣呣呣"; tortelioSortNoAry[28] = 61; tortelioNameAry[28] = "Noelchannel/轻击男"; tortelioSortNoAry[29] = 76; tortelioNameAry[29] = "万江频道"; tortelioSortNoAry[30] = 80; tortelioNameAry[30] = "TheMorusaism"; tortelioSortNoAry[31] = 19; tortelioNameAry[31] = "卡片王国雷鸣"; tortelioSortNoAry[32] = 40; tortelioNameAry[32] = "喷气大助"; tortelioSortNoAry[33] = 10; tortelioNameAry[33] = "城市年轻人/空琪"; tortelioSortNoAry[34] = 9; tortelioNameAry[34] = "城市年轻人/英二"; tortelioSortNoAry[35] = 12; tortelioNameAry[35] = "城市年轻人/陆男"; tortelioSortNoAry[36] = 11; tortelioNameAry[36] = "城市年轻人/吊眼"; tortelioSortNoAry[37] = 7; tortelioNameAry[37] = "中 成之"; tortelioSortNoAry[38] = 37; tortelioNameAry[38] = "Sasaki Asahi"; tortelioSortNoAry[39] = 36; tortelioNameAry[39] = "Sakaue Megumi"; tortelioSortNoAry[40] = 13; tortelioNameAry[40] = "AmiBeautyTV"; tortelioSortNoAry[41] = 43; tortelioNameAry[41] = "mika shindate"; tortelioSortNoAry[42] = 48; tortelioNameAry[42] = "Choicerish"; tortelioSortNoAry[43] = 53; tortelioNameAry[43] = "Tora Channel"; tortelioSortNoAry[44] = 72; tortelioNameAry[44] = "HiROKi"; tortelioSortNoAry[45] = 14; tortelioNameAry[45] = "AyaChannel"; tortelioSortNoAry[46] = 73; tortelioNameAry[46] = "垂钓者们"; tortelioSortNoAry[47] = 31; tortelioNameAry[47] = "食我世界！频道"; tortelioSortNoAry[48] = 82; tortelioNameAry[48] = "三科光平"; tortelioSortNoAry[49] = 95; tortelioNameAry[49] = "wotafa"; tortelioSortNoAry[50] = 34; tortelioNameAry[50] = "goldonegolf"; tortelioSortNoAry[51] = 32; tortelioNameAry[51] = "genza333"; tortelioSortNoAry[52] = 25; tortelioNameAry[52] = "Kids Star Toys"; tortelioSortNoAry[53] = 18; tortelioNameAry[53] = "小野田玛西"; tortelioSortNoAry[54] = 17; tortelioNameAry[54] = "五男的游戏实况.ch"; tortelioSortNoAry[55] = 83; tortelioNameAry[55] = "水洼连线"; tortelioSortNoAry[56] = 87; tortelioNameAry[56] = "休闲翔先生"; tortelioSortNoAry[57] = 66; tortelioNameAry[57] = "HARUKING_XD"; tortelioSortNoAry[58] = 23; tortelioNameAry[58] = "魅力兄弟"; tortelioSortNoAry[59] = 22; tortelioNameAry[59] = "TheKamoike"; tortelioSortNoAry[60] = 93; tortelioNameAry[60] = "路飞芥末"; tortelioSortNoAry[61] = 74; tortelioNameAry[61] = "变脸女王"; tortelioSortNoAry[62] = 57; tortelioNameAry[62] = "指甲师TV"; tortelioSortNoAry[63] = 27; tortelioNameAry[63] = "木村一平"; tortelioSortNoAry[64] = 33; tortelioNameAry[64] = "KO-CH"; tortelioSortNoAry[65] = 28; tortelioNameAry[65] = "qooninTV"; tortelioSortNoAry[66] = 91; tortelioNameAry[66] = "李白频道"; tortelioSortNoAry[67] = 15; tortelioNameAry[67] = "ayu tv"; tortelioSortNoAry[68] = 42; tortelioNameAry[68] = "SHOTA★频道"; tortelioSortNoAry[69] = 24; tortelioNameAry[69] = "北之击打师们"; tortelioSortNoAry[70] = 89; tortelioNameAry[70] = "万事屋洋频道"; tortelioSortNoAry[71] = 71; tortelioNameAry[71] = "HIMAWARI"; tortelioSortNoAry[72] = 20; tortelioNameAry[72] = "核鸦"; tortelioSortNoAry[73] = 39; tortelioNameAry[73] = "新讲谈"; tortelioSortNoAry[74] = 63; tortelioNameAry[74] = "ViRATES"; tortelioSortNoAry[75] = 85; tortelioNameAry[75] = "揉研"; tortelioSortNoAry[76] = 86; tortelioNameAry[76] = "森田纯太郎"; tortelioSortNoAry[77] = 69; tortelioNameAry[77] = "乖僻"; tortelioSortNoAry[78] = 2; tortelioNameAry[78] = "Pch Duble"; tortelioSortNoAry[79] = 88; tortelioNameAry[79] = "四榻半之狼"; tortelioSortNoAry[80] = 70; tortelioNameAry[80] = "杀闲"; tortelioSortNoAry[81] = 55; tortelioNameAry[81] = "Nishimura Masayuki"; tortelioSortNoAry[82] = 52; tortelioNameAry[82] = "朋友为网"; tortelioSortNoAry[83] = 46; tortelioNameAry[83] = "高感觉"; tortelioSortNoAry[84] = 56; tortelioNameAry[84] = "NYoo's Game"; tortelioSortNoAry[85] = 77; tortelioNameAry[85] = "麻古兄频道"; tortelioSortNoAry[86] = 54; tortelioNameAry[86] = "搭讪兄的游戏实况"; tortelioSortNoAry[87] = 49; tortelioNameAry[87] = "推特奇"; tortelioSortNoAry[88] = 92; tortelioNameAry[88] = "哩噗TONE的频道"; tortelioSortNoAry[89] = 64; tortelioNameAry[89] = "Hao Games-怪‐"; tortelioSortNoAry[90] = 5; tortelioNameAry[90] = "TKMS Games"; tortelioSortNoAry[91] = 50; tortelioNameAry[91] = "光滑TV"; tortelioSortNoAry[92] = 79; tortelioNameAry[92] = "玛丽路易"; tortelioSortNoAry[93] = 16; tortelioNameAry[93] = "易泽尔艺术工房"; tortelioSortNoAry[94] = 67; tortelioNameAry[94] = "Pangea Ch"; tortelioSortNoAry[95] = 35; tortelioNameAry[95] = "埼玉的仙人";

		// The URLs use the same appearance indices as the names. Several indices hold the same
		// URL, which is fine because each index is copied on its own.
		tortelioURLAry[0] = "https://www.youtube.com/user/HikakinTV"; tortelioURLAry[1] = "https://www.youtube.com/user/AAAjoken"; tortelioURLAry[2] = "https://www.youtube.com/user/0214mex"; tortelioURLAry[3] = "https://www.youtube.com/user/LEON1CHANNEL1"; tortelioURLAry[4] = "https://www.youtube.com/user/guccinoheya"; tortelioURLAry[5] = "https://www.youtube.com/user/SeikinTV"; tortelioURLAry[6] = "https://www.youtube.com/user/aiudesk"; tortelioURLAry[7] = "https://www.youtube.com/user/pockysweets"; tortelioURLAry[8] = "https://www.youtube.com/user/akkoni717"; tortelioURLAry[9] = "https://www.youtube.com/user/kinoyuu0204"; tortelioURLAry[10] = "https://www.youtube.com/user/MasuoTV"; tortelioURLAry[11] = "https://www.youtube.com/user/PDSKabushikiGaisha"; tortelioURLAry[12] = "https://www.youtube.com/user/SRGAME1000"; tortelioURLAry[13] = "https://www.youtube.com/user/70cleam"; tortelioURLAry[14] = "https://www.youtube.com/user/jibanyan"; tortelioURLAry[15] = "https://www.youtube.com/user/eguri89"; tortelioURLAry[16] = "https://www.youtube.com/user/skal0529"; tortelioURLAry[17] = "https://www.youtube.com/user/jintomikku"; tortelioURLAry[18] = "https://www.youtube.com/user/tocorice"; tortelioURLAry[19] = "https://www.youtube.com/user/k2eizo"; tortelioURLAry[20] = "https://www.youtube.com/user/kazuch0924"; tortelioURLAry[21] = "https://www.youtube.com/user/miyazawa10032ym"; tortelioURLAry[22] = "https://www.youtube.com/user/kumamikicraft"; tortelioURLAry[23] = "https://www.youtube.com/user/satotintv"; tortelioURLAry[24] = "https://www.youtube.com/channel/UCnr34qIRPtJjfjzwueMeIfw"; tortelioURLAry[25] = "https://www.youtube.com/channel/UCnr34qIRPtJjfjzwueMeIfw"; tortelioURLAry[26] = "https://www.youtube.com/channel/UCnr34qIRPtJjfjzwueMeIfw"; tortelioURLAry[27] = "https://www.youtube.com/channel/UCnr34qIRPtJjfjzwueMeIfw"; tortelioURLAry[28] = "https://www.youtube.com/channel/UCnr34qIRPtJjfjzwueMeIfw"; tortelioURLAry[29] = "https://www.youtube.com/user/nm0525skywalker"; tortelioURLAry[30] = "https://www.youtube.com/user/TheMorusaism"; tortelioURLAry[31] = "https://www.youtube.com/user/THUNDERCARDKINGDOM"; tortelioURLAry[32] = "https://www.youtube.com/user/jetdaisuke"; tortelioURLAry[33] = "https://www.youtube.com/user/avntisdouga"; tortelioURLAry[34] = "https://www.youtube.com/user/avntisdouga"; tortelioURLAry[35] = "https://www.youtube.com/user/avntisdouga"; tortelioURLAry[36] = "https://www.youtube.com/user/avntisdouga"; tortelioURLAry[37] = "https://www.youtube.com/user/ATARInariyuki"; tortelioURLAry[38] = "https://www.youtube.com/user/sasakiasahi"; tortelioURLAry[39] = "https://www.youtube.com/user/MEGUMIbernadette"; tortelioURLAry[40] = "https://www.youtube.com/user/AmiBeautyTV"; tortelioURLAry[41] = "https://www.youtube.com/user/shindatemika"; tortelioURLAry[42] = "https://www.youtube.com/user/Choicerish"; tortelioURLAry[43] = "https://www.youtube.com/user/ToraCh94"; tortelioURLAry[44] = "https://www.youtube.com/user/HiROKiMovies"; tortelioURLAry[45] = "https://www.youtube.com/channel/UCu7-WDOiPVokKWxZs4dz1nQ"; tortelioURLAry[46] = "https://www.youtube.com/user/MASAIandHamzael"; tortelioURLAry[47] = "https://www.youtube.com/user/crown6569"; tortelioURLAry[48] = "https://www.youtube.com/channel/UCL-a2oIp9rekDc3Z79uTUPg"; tortelioURLAry[49] = "https://www.youtube.com/user/wotakufighter2121"; tortelioURLAry[50] = "https://www.youtube.com/user/goldonegolf"; tortelioURLAry[51] = "https://www.youtube.com/user/genza333"; tortelioURLAry[52] = "https://www.youtube.com/user/Ladybugchannel"; tortelioURLAry[53] = "https://www.youtube.com/user/mabbits777"; tortelioURLAry[54] = "https://www.youtube.com/channel/UC_nvrG0cm7C9CNlVfxkg2Lw"; tortelioURLAry[55] = "https://www.youtube.com/channel/UCpOjLndjOqMoffA-fr8cbKA"; tortelioURLAry[56] = "https://www.youtube.com/user/legolandjapan"; tortelioURLAry[57] = "https://www.youtube.com/channel/UCHgHHeAPBRbEiddtX9eRogw"; tortelioURLAry[58] = "https://www.youtube.com/channel/UCosy7jwSdXUbLbJBYgyRcnw"; tortelioURLAry[59] = "https://www.youtube.com/user/TheKamoike"; tortelioURLAry[60] = "https://www.youtube.com/channel/UCQCNr6kDKohD-fIWB0DqA6g"; tortelioURLAry[61] = "https://www.youtube.com/user/hengaozyouou"; tortelioURLAry[62] = "https://www.youtube.com/user/nailisttv"; tortelioURLAry[63] = "https://www.youtube.com/channel/UC20xpPYaDX0u1obaNpGg96Q"; tortelioURLAry[64] = "https://www.youtube.com/channel/UCRwk5dxvW07DIJAEJ300kgQ"; tortelioURLAry[65] = "https://www.youtube.com/user/tryTV92"; tortelioURLAry[66] = "https://www.youtube.com/channel/UCFg9YN5_C5_6Z_NLB0rubVw"; tortelioURLAry[67] = "https://www.youtube.com/channel/UCjzy4TmarxKbnrUd4CYsikw"; tortelioURLAry[68] = "https://www.youtube.com/channel/UC4dhAvZ5Iiz2buGpYauIQIw"; tortelioURLAry[69] = "https://www.youtube.com/user/yuusantosasaokahiro"; tortelioURLAry[70] = "https://www.youtube.com/channel/UCEDbvmBWolEdSQkywO7Q1GQ"; tortelioURLAry[71] = "https://www.network.example/creators_network/"; tortelioURLAry[72] = "https://www.youtube.com/channel/UCuBXx1zuzJdgoyZh-Z4Hf_w"; tortelioURLAry[73] = "https://www.youtube.com/channel/UCI5EaVk4SqQ381xZkPK-jBA"; tortelioURLAry[74] = "https://www.youtube.com/channel/UCgO-TgmiP57eYdccK4e-R6Q"; tortelioURLAry[75] = "https://www.youtube.com/user/KensukeMomita"; tortelioURLAry[76] = "https://www.youtube.com/user/MoritaJuntarou"; tortelioURLAry[77] = "https://www.youtube.com/user/MoritaJuntarou"; tortelioURLAry[78] = "https://www.network.example/creators_network/?search=%E3%81%B2%E3%81%BE"; tortelioURLAry[79] = "https://www.youtube.com/user/saito1900"; tortelioURLAry[80] = "https://www.youtube.com/user/himagoroshi"; tortelioURLAry[81] = "https://www.youtube.com/user/nissyma"; tortelioURLAry[82] = "https://www.youtube.com/channel/UCs7fKAgq9CdIoDdfNqbzRrQ"; tortelioURLAry[83] = "https://www.youtube.com/user/takaism0227"; tortelioURLAry[84] = "https://www.youtube.com/user/RiverVillageC"; tortelioURLAry[85] = "https://www.youtube.com/user/maguro29movie"; tortelioURLAry[86] = "https://www.youtube.com/user/NanpanyTerrariaWorld"; tortelioURLAry[87] = "https://www.youtube.com/channel/UCiNVfyc_PAGQZqVdo0MzZmw"; tortelioURLAry[88] = "https://www.youtube.com/user/vanheilen0131"; tortelioURLAry[89] = "https://www.youtube.com/channel/UClTNsyCiRgnOhQhz9Ni8-0g"; tortelioURLAry[90] = "https://www.youtube.com/channel/UCrKEq4me9aPrITWMYiQNHJA"; tortelioURLAry[91] = "https://www.youtube.com/user/turuturuTV"; tortelioURLAry[92] = "https://www.youtube.com/user/marirui67"; tortelioURLAry[93] = "https://www.youtube.com/user/easelartstudio"; tortelioURLAry[94] = "https://www.youtube.com/channel/UC97WSD4FEOCHTIX8jV_R98g"; tortelioURLAry[95] = "https://www.youtube.com/user/SatoshiMachida";

		//名前順とURLの配置
		for (int i = 0; i < tortelioNameAry.Length; i++) { tortelioNameArySort[tortelioSortNoAry[i]] = tortelioNameAry[i]; }
		// This uses the same mapping as the name loop above, so slot 68 receives both entry 0's
		// name and entry 0's URL. NameSet runs on each Start, but it writes the same constants
		// every time, so repeated runs leave the tables unchanged.
		for (int i = 0; i < tortelioURLAry.Length; i++) { tortelioURLArySort[tortelioSortNoAry[i]] = tortelioURLAry[i]; }
	}
}
