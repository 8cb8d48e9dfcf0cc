using UnityEngine;
using UnityEngine.UI;

//説明画面の背景のキャラクター達の動き
public class TORTELIO_BgMove : MonoBehaviour
{
	//カラーを動かすイメージ
	Image thisImage;
	float tm = 0.4f;

	/// <summary>
	/// MoveIn fetches the Image here rather than in Start, so MoveOut relies on MoveIn having run
	/// first.
	/// </summary>
	public void MoveIn()
	{
		thisImage = this.GetComponent<Image>();

		// The image is made fully transparent first, so the fade always starts from 0 even if a
		// previous fade was cut short.
		thisImage.color = new Color(1, 1, 1, 0);

		//ヒエラルキーのこのオブジェクトにitweenをかける
		iTween.ValueTo(this.gameObject,iTween.Hash("from", 0, "to", 1, "time", tm, "easetype",iTween.EaseType.linear, "onupdate", "MoveInUpdate", "onupdatetarget", this.gameObject, "oncomplete", "MoveInEnd", "oncompletetarget", this.gameObject));
	}

	//MoveIn関数の引数でitweenを特定の影響を与えたいスクリプトに送る
	void MoveInUpdate(float value)	{ thisImage.color = new Color(1, 1, 1, value); }
	/// <summary>
	/// These are empty oncomplete targets named in the Hash. iTween calls them by name, so renaming
	/// either breaks that lookup.
	/// </summary>
	void MoveInEnd(){}

	public void MoveOut()
	{
		iTween.ValueTo(this.gameObject,iTween.Hash("from", 1, "to", 0, "time", tm, "easetype",iTween.EaseType.linear, "onupdate", "MoveOutUpdate", "onupdatetarget", this.gameObject, "oncomplete", "MoveOutUpEnd", "oncompletetarget", this.gameObject));
	}

	/// <summary>
	/// This fade lasts the same 0.4 s as the delay in TORTELIO_Manager.MoveOutEnd, which only
	/// re-enables the title once it has finished.
	/// </summary>
	void MoveOutUpdate(float value)	{ thisImage.color = new Color(1, 1, 1, value); }
	void MoveOutUpEnd(){}
}
