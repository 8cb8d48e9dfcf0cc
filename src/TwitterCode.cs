using UnityEngine;
using UnityEngine.UI;

//ツイッター用スクリプト
public class TwitterCode : MonoBehaviour
{
	// Texture2D型のtex変数を宣言
	Texture2D tex;
	//表示、非表示で使用する画像
	public Sprite spt1;//ツイート
	/// <summary>
	/// spt1 is the plain tweet button sprite and spt2 the photo-tweet one; ImageChange(false) picks
	/// spt1 and ImageChange(true) picks spt2.
	/// </summary>
	public Sprite spt2;//写真ツイート

	//最初は写真ツイート下方向け矢印が見えるのでフラグを作る
	public static bool sceneResultFlag = false;
	/// <summary>
	/// Static, so it survives scene loads. Only Close() clears it; twitterButton branches on it and
	/// on sceneResultFlag.
	/// </summary>
	public static bool pictFlag = false;

	/// <summary>
	/// Captured once in Start, so tex and the ReadPixels rectangle keep the size the screen had at
	/// startup.
	/// </summary>
	int width;
	int height;

	//撮影する際に左右反転したイメージに上書きされているのを防ぐためのイメージ
	public Image mirrorImage;

	//写真ツイートボタンを押したあと、表示する画像（Picture）
	public Image picImage;

	//このスクリプトのコンポーネント
	Image thisImage;
	RectTransform thisRect;

	//キャンバスサイズを取得
	public RectTransform cvRect;
	float scw;
	float sch;

	//タッチできてしまうので、ボタンをふさぐパネル
	public GameObject noTouch;

	public GameObject plusObj;

	//音
	public MyAudio myAudioCs;
	public MyAudio sound105;

	//ロゴ下の部分を結果画面で使用するためのロゴオブジェクト
	public GameObject logoObj;
	public GoogleAnalytics gaCs;

	void Start()
	{
		//画面サイズから、Texture2Dの設定値を設定する
		width = Screen.width;
		height = Screen.height;

		//Texture2Dの新規インスタンスを生成
		tex = new Texture2D(width, height, TextureFormat.RGB24, false);
		// Start caches these components, so every public method here needs Start to have run
		// first.
		thisImage = this.GetComponent<Image>();
		thisRect = this.GetComponent<RectTransform>();
	}

	void NoTouchPanelActiveFalse() { noTouch.SetActive(false); }
	public void twitterButton()
	{
		//クリックしたら採点画面を非表示にするために呼ぶ
		TwittrHidden();

		//タッチできてしまうので、ボタンをふさぐパネル
		noTouch.SetActive(true);
		// The blocking panel stays up for 0.4 s, long enough for the capture coroutine to take its
		// frame before another tap can land.
		Invoke("NoTouchPanelActiveFalse", 0.4f);

		// 結果画面
		if (sceneResultFlag)
		{
			// On the result screen without a photo yet, a new capture is taken and shared. If a
			// photo already exists, the texture is shared as it is.
			if (!pictFlag)
			{
				sound105.Play();
				StartCoroutine(MakeScreenshot2());
			}
			else
			{
				sound105.Play();
				PictOpen();
				// This reuses tex from the earlier capture, so a photo must have been taken this
				// session or an empty texture is posted.
				ResultTweet();
			}
		}
		// 結果画面以外
		else
		{
			//ツイート画像付きのボタンを押したら矢印を非表示にするフラグを立てる。
			pictFlag = true;
			// Outside the result screen this only captures and shows the photo; the capture here
			// posts nothing.
			myAudioCs.Play();

			//プログラム側から、スクリーンショットを撮影
			StartCoroutine(MakeScreenshot());
		}
	}

	//プログラム側から、スクリーンショットを撮影
	private System.Collections.IEnumerator MakeScreenshot()
	{
		//左右反転したイメージだと上書きされているので戻しておく
		mirrorImage.enabled = false;

		//ロゴ表示
		logoObj.SetActive(true);

		//フレームの最後まで待つ
		yield return new WaitForEndOfFrame();

		//指定した範囲（ここではスクリーン全体）ピクセルを読み込む
		tex.ReadPixels(new Rect(0f, 0f, width, height), 0, 0);
		//テクスチャをGPUに送る
		tex.Apply();

		PictOpen();

		//元に戻す
		mirrorImage.enabled = true;

		//ロゴ非表示
		logoObj.SetActive(false);
		// The three strings are the analytics category, action and label.
		gaCs.csClient("OreNoKocho3D", "Play", "Camera");
	}

	/// <summary>
	/// This is the result-screen variant: it also hides plusObj during the capture and posts the
	/// image right after it.
	/// </summary>
	private System.Collections.IEnumerator MakeScreenshot2()
	{
		//オレのネットワークと書いてあるオブジェクトを非表示
		if (Stc.setoPlus != 0)	{ plusObj.SetActive(false); }

		//左右反転したイメージだと上書きされているので戻しておく
		mirrorImage.enabled = false;

		//ロゴ表示
		logoObj.SetActive(true);

		//フレームの最後まで待つ
		yield return new WaitForEndOfFrame();

		//指定した範囲（ここではスクリーン全体）ピクセルを読み込む
		tex.ReadPixels(new Rect(0f, 0f, width, height), 0, 0);
		//テクスチャをGPUに送る
		tex.Apply();

		// 写真ツイートの場合
		if (pictFlag)
		{
			// twitterButton starts this coroutine only while pictFlag is false, so in practice only
			// BtnOpen runs.
			PictOpen();
		}
		// それ以外
		else
		{
			BtnOpen();
		}

		//元に戻す
		mirrorImage.enabled = true;

		//オレのネットワークと書いてあるオブジェクトを表示
		if (Stc.setoPlus != 0)	{ plusObj.SetActive(true); }

		//ロゴ非表示
		logoObj.SetActive(false);

		//ツイート発動
		SPShareUtility.TwitterShare(Stc.tweetText, tex);
		// The same event is sent by ResultTweet, so both result-screen paths report alike.
		gaCs.csClient("OreNoKocho3D", "Result", "Twitter");
	}

	//結果画面ツイート
	void ResultTweet()
	{
		SPShareUtility.TwitterShare(Stc.tweetText, tex);
		gaCs.csClient("OreNoKocho3D", "Result", "Twitter");
	}

	//写真ツイートの場合は画像切り替え。どちらもツイートボタンを表示。写真ツイートの場合は写真も表示。
	public void ImageChange(bool bl)
	{
		// false picks the plain tweet sprite and true picks the photo-tweet sprite.
		if (!bl){ thisImage.sprite = spt1; }
		else		{ thisImage.sprite = spt2; }
	}

	//ツイートボタンが出る動き
	public void MoveIn()
	{
		//まず画像切り替え
		ImageChange(true);
		//ボタンを表示
		if (pictFlag) { PictOpen(); }
		else					{ BtnOpen(); }

		//キャンバスのサイズを取得
		scw = cvRect.sizeDelta.x;
		sch = cvRect.sizeDelta.y;
		//anchorMin-Maxから、親オブジェクトからみてthisRectのx、ｙをいくつ分移動するか
		float xx = scw * thisRect.anchorMax.x - scw * 0.5f;
		float yy = sch * thisRect.anchorMax.y - sch * 0.5f;
		//位置移動　（250、195）しか動かず動きが制限されるが
		thisRect.localPosition = new Vector3(xx - 250, yy + 195, 0);

		//キャンバスのサイズが変わっている可能性があるので、少しずつ動かしながらポジションを調整
		iTween.MoveTo(gameObject, iTween.Hash("x", xx + 50, "y", yy + 195, "islocal", true, "time", 0.3f, "easetype", iTween.EaseType.linear));
	}

	//写真ツイート時は2つとも表示
	public void PictOpen()
	{
		picImage.enabled = true;
		BtnOpen();
	}

	//ツイートボタンのみ表示
	public void BtnOpen()	{ thisImage.enabled = true; }

	//毎回非表示にする処理は共通
	public void Close()
	{
		ImageChange(false);

		// Clearing both statics here means the next twitterButton press starts from a fresh
		// capture outside the result screen.
		sceneResultFlag = false;
		pictFlag = false;

		//キャンバスのサイズを取得
		scw = cvRect.sizeDelta.x;
		sch = cvRect.sizeDelta.y;
		//anchorMin-Maxから、親オブジェクトからみてthisRectのx、ｙをいくつ分移動するか
		float xx = scw * thisRect.anchorMax.x - scw * 0.5f;
		float yy = sch * thisRect.anchorMax.y - sch * 0.5f;
		//位置移動
		thisRect.localPosition = new Vector3(xx + 50, yy + 50, 0);

		//非表示にする
		TwittrHidden();
	}

	//非表示
	public void TwittrHidden()
	{
		thisImage.enabled = false;
		picImage.enabled = false;
	}
}
