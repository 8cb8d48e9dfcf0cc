/*
 * Changes the background music. It logs the choice through gaCs, stops the track Stc.soundBgmFlag
 * points at, plays the chosen track, and updates the sub menu's sound button image.
 */
using UnityEngine;
using UnityEngine.UI;

public class SoundSelect : MonoBehaviour
{
	public BtnSkyView btnSkyViewCs;
	public Bokurano bokuranoCs;

	public MyAudio[] soundAry = new MyAudio[3];

	public GoogleAnalytics gaCs;

	public void SoundSelectIn (int value)
	{
		if (value == 9) {
			gaCs.csClient( "OreNoKocho3D", "Title_Settings", "BGM_OFF" );
		} else if (value == 0) {
			gaCs.csClient( "OreNoKocho3D", "Title_Settings", "BGM_NORMAL" );
		} else if (value == 1) {
			gaCs.csClient( "OreNoKocho3D", "Title_Settings", "BGM_SP1" );
		} else if (value == 2) {
			gaCs.csClient( "OreNoKocho3D", "Title_Settings", "BGM_SP2" );
		}

		//現在鳴っている音楽をすべてstop
		for (int i = 0; i < soundAry.Length; i++) {
			// soundBgmFlag counts tracks from one (1 to 3) and uses 9 for off. Index i matches
			// flag i + 1, so the off state matches no track.
			if (Stc.soundBgmFlag == i + 1) {
				soundAry[i].Stop();

				//歌詞表示を非表示
				bokuranoCs.KashiDispStop();
			}
		}

		//選択した音楽を再生
		for (int i = 0; i < soundAry.Length; i++) {
			// Values 0 to 2 start a track, and only value 1 turns on the lyrics. For 9 nothing
			// plays, and any other value leaves the flag as it was after the stop.
			if (value == i) {
				Stc.soundBgmFlag = i + 1;

				soundAry[value].Play();

				if (value == 1) {
					//歌詞表示をオン！
					bokuranoCs.KashiDisp();
				}
			}
		}

		if (value == 9) {
			Stc.soundBgmFlag = 9;
		}

		//SEは消せない。

		//SubMenu内の音楽ボタンの更新
		btnSkyViewCs.SoundBtnImageChenge(value);

	}
}
