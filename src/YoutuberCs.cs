/*
 * Shows a face and dialogue lines for events numbered 5000 to 5999. CheckYoutuber resets the
 * static fkKey, and for an id in range SetYoutuber picks the face sprite at evId-5000, fills a
 * local line buffer, copies the lines it set into Stc.serifuAry with a display frame count each,
 * and sets fkKey. The object is then activated and turns to face the main camera every frame until
 * HideYoutuberBox switches that off and hides it.
 */
using UnityEngine;

public class YoutuberCs : MonoBehaviour {
	public GameObject mainCam;

	/// <summary>
	/// Indexed by evId minus 5000, so the 96 entries give faces only to ids 5000 to 5095.
	/// </summary>
	public Sprite[] faceSprite = new Sprite[96];

	public GameObject faceObj;

	SpriteRenderer faceImage;

	/// <summary>
	/// Holds up to 11 dialogue lines; any slot still equal to the fill marker after SetYoutuber is
	/// left out of Stc.serifuAry.
	/// </summary>
	string[] strAry = new string[11];

	/// <summary>
	/// Reset to 9999 on every CheckYoutuber call; SetYoutuber sets it to 0 or 1 for each listed id,
	/// so it stays 9999 when no case matches.
	/// </summary>
	public static int fkKey = 9999;
	/// <summary>
	/// Holds 1 while the box is shown and should face the camera, and 0 after HideYoutuberBox.
	/// </summary>
	int moveModeNo;

	// Use this for initialization
	void Start () {

	}

	// Update is called once per frame
	void Update () {
		// Rotating the whole object toward the camera each frame keeps the face turned to the
		// viewer while moveModeNo is 1.
		if (moveModeNo == 1) {
			transform.LookAt (mainCam.transform.position);
		}
	}

	public void CheckYoutuber(int evId){
		// Reset before the range test, so an event outside 5000–5999 leaves fkKey at 9999 instead
		// of a value from an earlier call.
		fkKey = 9999;
		if (evId >= 5000 && evId < 6000) {
			SetYoutuber (evId);

			// The sprite and lines are set before the object is activated, so it appears with the
			// new content.
			gameObject.SetActive (true);
			moveModeNo = 1;
		}
	}

	void SetYoutuber(int evId){
		faceImage = faceObj.GetComponent<SpriteRenderer> ();
		// For example, evId 5012 shows faceSprite[12].
		faceImage.sprite = faceSprite[evId-5000];

		// Every slot starts as this marker, and the final loop copies only slots changed away from
		// it, so each unchanged slot keeps whatever Stc.serifuAry already held at that index.
		string initString = "null" + "null" + "null";
		for (int i = 0; i < strAry.Length; i++) {
			strAry [i] = initString;
		}

		// Most ids fill slots 0 and 1, but 5002, 5011, 5015 and 5046 fill slots 9 and 10 instead.
		// Every case also sets fkKey: to 0 for 5005, 5015, 5018, 5024, 5026, 5028 and 5058, and to
		// 1 for every other listed id.
		if (evId == 5000) {
			strAry [0] = "喷喷";
			strAry [1] = "哈喽YouTube";
			fkKey = 1;
		} else if (evId == 5001) {
			strAry [0] = "好啊";
			strAry [1] = "我是joken！";
			fkKey = 1;
		} else if (evId == 5002) {
			// This id writes only the last two slots, so slots 0 and 1 of Stc.serifuAry keep their
			// earlier text.
			strAry [9] = " 话题到此结束。";
			strAry [10] = "再见！";
			fkKey = 1;
		} else if (evId == 5003) {
			strAry [0] = "前往『狂购视频』";
			strAry [1] = "欢迎！";
			fkKey = 1;
		} else if (evId == 5004) {
			strAry [0] = "奇迹啊奇迹";
			strAry [1] = "冷啊冷";
			fkKey = 1;
		} else if (evId == 5005) {
			strAry [0] = "SeeYouNextTime";
			strAry [1] = " 学生们。";
			fkKey = 0;
		} else if (evId == 5006) {
			strAry [0] = "好啊";
			strAry [1] = "我是aiudesk！";
			fkKey = 1;
		} else if (evId == 5007) {
			strAry [0] = "晚上好";
			strAry [1] = "我是百奇！";
			fkKey = 1;
		} else if (evId == 5008) {
			strAry [0] = "白天好";
			strAry [1] = "我是akkoni！";
			fkKey = 1;
		} else if (evId == 5009) {
			strAry [0] = "白天好";
			strAry [1] = "我是木下夕夏！";
			fkKey = 1;
		} else if (evId == 5010) {
			strAry [0] = "好啊";
			strAry [1] = " 这是MasuoTV。";
			fkKey = 1;
		} else if (evId == 5011) {
			strAry [9] = " 话题到此结束。";
			strAry [10] = "See you！";
			fkKey = 1;
		} else if (evId == 5012) {
			strAry [0] = "SRGAME哦";
			strAry [1] = " ！";
			fkKey = 1;
		} else if (evId == 5013) {
			strAry [0] = "白天好";
			strAry [1] = "这是70cleam。";
			fkKey = 1;
		} else if (evId == 5014) {
			strAry [0] = "白天好！";
			strAry [1] = "我是三浦！";
			fkKey = 1;
		} else if (evId == 5015) {
			strAry [9] = "话题到此为止。";
			strAry [10] = "噗嗯";
			fkKey = 0;
		} else if (evId == 5016) {
			strAry [0] = "好啊";
			strAry [1] = "这是lOve！";
			fkKey = 1;
		} else if (evId == 5017) {
			strAry [0] = "早！";
			strAry [1] = "是汤米汤米J哦！";
			fkKey = 1;
		} else if (evId == 5018) {
			strAry [0] = "是章鱼米哦！";
			strAry [1] = " 学生们。";
			fkKey = 0;
		} else if (evId == 5019) {
			strAry [0] = "好啊";
			strAry [1] = " 我是k2eizo。";
			fkKey = 1;
		} else if (evId == 5020) {
			strAry [0] = "好啊";
			strAry [1] = "我是Kazu！";
			fkKey = 1;
		} else if (evId == 5021) {
			strAry [0] = "白天好！";
			strAry [1] = "我是宫由！";
			fkKey = 1;
		} else if (evId == 5022) {
			strAry [0] = "白天好";
			strAry [1] = "我是熊干！";
			fkKey = 1;
		} else if (evId == 5023) {
			strAry [0] = "好啊";
			strAry [1] = "我是里亲！";
			fkKey = 1;
		} else if (evId == 5024) {
			strAry [0] = "嘿诶诶诶诶诶！！";
			strAry [1] = " 学生们。";
			fkKey = 0;
		} else if (evId == 5025) {
			strAry [0] = "早啊";
			strAry [1] = " 学生们。";
			fkKey = 1;
		} else if (evId == 5026) {
			strAry [0] = "自由时间了（并不自由）";
			strAry [1] = " 学生们。";
			fkKey = 0;
		} else if (evId == 5027) {
			strAry [0] = "噗噗~噗噗噗噗";
			strAry [1] = "噗噗";
			fkKey = 1;
		} else if (evId == 5028) {
			strAry [0] = "开饭啦";
			strAry [1] = " 学生们";
			fkKey = 0;
		} else if (evId == 5029) {
			strAry [0] = "是！";
			strAry [1] = "这是前频道！";
			fkKey = 1;
		} else if (evId == 5030) {
			strAry [0] = "大家，白天好";
			strAry [1] = " 我是陌露。";
			fkKey = 1;
		} else if (evId == 5031) {
			strAry [0] = "好啊";
			strAry [1] = "我是雷电！";
			fkKey = 1;
		} else if (evId == 5032) {
			strAry [0] = "好啊";
			strAry [1] = "我是喷漆大助。";
			fkKey = 1;
		} else if (evId == 5033) {
			strAry [0] = "好啊";
			strAry [1] = "我是空琪！";
			fkKey = 1;
		} else if (evId == 5034) {
			strAry [0] = "我是城市年轻人的";
			strAry [1] = " 英二！";
			fkKey = 1;
		} else if (evId == 5035) {
			strAry [0] = "我是城市年轻人的";
			strAry [1] = "陆男！";
			fkKey = 1;
		} else if (evId == 5036) {
			strAry [0] = "我是城市年轻人的";
			strAry [1] = "吊眼！";
			fkKey = 1;
		} else if (evId == 5037) {
			strAry [0] = "好啊";
			strAry [1] = "我是中成之！";
			fkKey = 1;
		} else if (evId == 5038) {
			strAry [0] = "好啊";
			strAry [1] = " 我是佐佐木朝日。";
			fkKey = 1;
		} else if (evId == 5039) {
			strAry [0] = "是！";
			strAry [1] = "白天好(^ω^ )";
			fkKey = 1;
		} else if (evId == 5040) {
			strAry [0] = "大家白天好";
			strAry [1] = " 我是Ami。";
			fkKey = 1;
		} else if (evId == 5041) {
			strAry [0] = "大家白天好";
			strAry [1] = " 我是美香。";
			fkKey = 1;
		} else if (evId == 5042) {
			strAry [0] = "大家白天好";
			strAry [1] = " 我是千寻。";
			fkKey = 1;
		} else if (evId == 5043) {
			strAry [0] = "好啊";
			strAry [1] = "我是虎！";
			fkKey = 1;
		} else if (evId == 5044) {
			strAry [0] = "嗯，好啊";
			strAry [1] = " 我是HiROKi。";
			fkKey = 1;
		} else if (evId == 5045) {
			strAry [0] = "大家晚上好";
			strAry [1] = " 我是Ayaka。";
			fkKey = 1;
		} else if (evId == 5046) {
			strAry [9] = "那么大家";
			strAry [10] = "アデュー！";
			fkKey = 1;
		} else if (evId == 5047) {
			strAry [0] = "白天好！";
			strAry [1] = "这是食我世界！";
			fkKey = 1;
		} else if (evId == 5048) {
			strAry [0] = "白天好！";
			strAry [1] = "我是三科光平！";
			fkKey = 1;
		} else if (evId == 5049) {
			strAry [0] = "白天好！";
			strAry [1] = "wotafa！";
			fkKey = 1;
		} else if (evId == 5050) {
			strAry [0] = "好啊";
			strAry [1] = "goldonegolf哦！";
			fkKey = 1;
		} else if (evId == 5051) {
			strAry [0] = "白天好！";
			strAry [1] = "这是genza！";
			fkKey = 1;
		} else if (evId == 5052) {
			strAry [0] = "好啊";
			strAry [1] = "Kids Star Toys哦！ ";
			fkKey = 1;
		} else if (evId == 5053) {
			strAry [0] = "好啊";
			strAry [1] = "我是小野田玛西！";
			fkKey = 1;
		} else if (evId == 5054) {
			strAry [0] = "白天好！";
			strAry [1] = "我是五男！";
			fkKey = 1;
		} else if (evId == 5055) {
			strAry [0] = "好啊";
			strAry [1] = "这是水洼连线！";
			fkKey = 1;
		} else if (evId == 5056) {
			strAry [0] = "好啊";
			strAry [1] = "我是休闲翔先生！";
			fkKey = 1;
		} else if (evId == 5057) {
			strAry [0] = "好啊";
			strAry [1] = "我是HARUKING！";
			fkKey = 1;
		} else if (evId == 5058) {
			strAry [0] = "Welcome, guys!";
			strAry [1] = " 学生们。";
			fkKey = 0;
		} else if (evId == 5059) {
			strAry [0] = "好啊";
			strAry [1] = "TheKamoike哦！";
			fkKey = 1;
		} else if (evId == 5060) {
			strAry [0] = "好啊";
			strAry [1] = "我是路飞芥末！";
			fkKey = 1;
		} else if (evId == 5061) {
			strAry [0] = "白天好！";
			strAry [1] = "我是变脸女王！";
			fkKey = 1;
		} else if (evId == 5062) {
			strAry [0] = "欢迎来指甲师TV";
			strAry [1] = "欢迎！";
			fkKey = 1;
		} else if (evId == 5063) {
			strAry [0] = "白天好！";
			strAry [1] = "我是木村一平！";
			fkKey = 1;
		} else if (evId == 5064) {
			strAry [0] = "白天好！";
			strAry [1] = "我是KO-CH！";
			fkKey = 1;
		} else if (evId == 5065) {
			strAry [0] = "好啊";
			strAry [1] = "我是qoonin！";
			fkKey = 1;
		} else if (evId == 5066) {
			strAry [0] = "白天好！";
			strAry [1] = "我是李白！";
			fkKey = 1;
		} else if (evId == 5067) {
			strAry [0] = "白天好！";
			strAry [1] = "我是ayu！";
			fkKey = 1;
		} else if (evId == 5068) {
			strAry [0] = "白天好！";
			strAry [1] = "我是SHOTA！";
			fkKey = 1;
		} else if (evId == 5069) {
			strAry [0] = "好啊！";
			strAry [1] = "这是北之打击师们！";
			fkKey = 1;
		} else if (evId == 5070) {
			strAry [0] = "好啊！";
			strAry [1] = "这是万事屋洋！";
			fkKey = 1;
		} else if (evId == 5071) {
			strAry [0] = "好啊";
			strAry [1] = "我是HIMAWARI〜！";
			fkKey = 1;
		} else if (evId == 5072) {
			strAry [0] = "白天好！";
			strAry [1] = "我是核鸦！";
			fkKey = 1;
		} else if (evId == 5073) {
			strAry [0] = "白天好！";
			strAry [1] = "这是新讲谈！";
			fkKey = 1;
		} else if (evId == 5074) {
			strAry [0] = "好啊！";
			strAry [1] = "这是ViRATES！";
			fkKey = 1;
		} else if (evId == 5075) {
			strAry [0] = "白天好！";
			strAry [1] = "这是揉研！";
			fkKey = 1;
		} else if (evId == 5076) {
			strAry [0] = "好啊";
			strAry [1] = "我是森田纯太郎！";
			fkKey = 1;
		} else if (evId == 5077) {
			strAry [0] = "白天好！";
			strAry [1] = "我是乖僻！";
			fkKey = 1;
		} else if (evId == 5078) {
			strAry [0] = "好啊";
			strAry [1] = "这是Pch Duble！";
			fkKey = 1;
		} else if (evId == 5079) {
			strAry [0] = "白天好！";
			strAry [1] = "我是四榻半之狼！";
			fkKey = 1;
		} else if (evId == 5080) {
			strAry [0] = "好啊";
			strAry [1] = "我是英俊黑字！";
			fkKey = 1;
		} else if (evId == 5081) {
			strAry [0] = "好啊";
			strAry [1] = "我是Masayuki！";
			fkKey = 1;
		} else if (evId == 5082) {
			strAry [0] = "好啊！";
			strAry [1] = "这是朋友为网！";
			fkKey = 1;
		} else if (evId == 5083) {
			strAry [0] = "好啊！";
			strAry [1] = "这是高感觉！";
			fkKey = 1;
		} else if (evId == 5084) {
			strAry [0] = "好啊";
			strAry [1] = "NYoo's Game哦！";
			fkKey = 1;
		} else if (evId == 5085) {
			strAry [0] = "白天好！";
			strAry [1] = "我是麻古兄！";
			fkKey = 1;
		} else if (evId == 5086) {
			strAry [0] = "白天好！";
			strAry [1] = "我是搭讪兄！";
			fkKey = 1;
		} else if (evId == 5087) {
			strAry [0] = "白天好！";
			strAry [1] = "我是推特奇！";
			fkKey = 1;
		} else if (evId == 5088) {
			strAry [0] = "Hey！";
			strAry [1] = "这是哩噗TONE！";
			fkKey = 1;
		} else if (evId == 5089) {
			strAry [0] = "好啊";
			strAry [1] = "这是Hao Games！";
			fkKey = 1;
		} else if (evId == 5090) {
			strAry [0] = "好啊";
			strAry [1] = "TKMS Games哦！";
			fkKey = 1;
		} else if (evId == 5091) {
			strAry [0] = "好啊！";
			strAry [1] = "这是光滑TV！";
			fkKey = 1;
		} else if (evId == 5092) {
			strAry [0] = "白天好！";
			strAry [1] = "这是玛丽路易！";
			fkKey = 1;
		} else if (evId == 5093) {
			strAry [0] = "这是易泽尔艺术工房";
			strAry [1] = "欢迎！";
			fkKey = 1;
		} else if (evId == 5094) {
			strAry [0] = "好啊！";
			strAry [1] = "我是Pangea！";
			fkKey = 1;
		} else if (evId == 5095) {
			strAry [0] = "白天好！";
			strAry [1] = "我是埼玉的仙人！";
			// 5095 is the last id handled, so ids from 5096 upward match no case.
			fkKey = 1;
		}

		// Copies each changed slot and picks its frame count from its character length: under 9
		// gives 300, exactly 9 gives 370, exactly 10 gives 440, and 11 or more gives 500. For
		// example, a 4-character line gets 300 and a 10-character line gets 440.
		for (int i = 0; i < strAry.Length; i++) {
			if (strAry[i] != initString){
				Stc.serifuAry[i] = strAry [i];
				if (strAry [i].Length < 9) {
					Stc.serifuFrameAry [i] = 300;
				} else if (strAry [i].Length < 10) {
					Stc.serifuFrameAry [i] = 370;
				} else if (strAry [i].Length < 11) {
					Stc.serifuFrameAry [i] = 440;
				} else {
					Stc.serifuFrameAry [i] = 500;
				}
			}
		}
	}

	/// <summary>
	/// Clearing moveModeNo stops the camera-facing turn, and deactivating the object also stops
	/// Update from running.
	/// </summary>
	public void HideYoutuberBox(){
		moveModeNo = 0;
		gameObject.SetActive (false);
	}
}
