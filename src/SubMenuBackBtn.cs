/*
 * Handles the sub menu's back button. It clears and stops the lyrics and plays a click sound. In
 * sub mode 1 it writes the BGM choice into FSM variables, and it then calls CamMoveOut.
 */
using UnityEngine;
using UnityEngine.UI;


public class SubMenuBackBtn : MonoBehaviour
{
	//スカイビューへ戻るボタン

	public BtnSkyView btnSkyViewCs;

	//サウンドセーブ用
	public PlayMakerFSM soundSaveFsm;

	public MyAudio sound108;

	//歌詞用
	public Text bokuranoText;
	public Bokurano bokuranoCs;

	public void BackButtonPush ()
	{
		//歌詞表示をオフ
		bokuranoText.text = "";
		bokuranoCs.KashiDispStop();

		sound108.Play();

		// Only sub mode 1 saves. sqSoundBgm and sqPlayKey are looked up by name and must exist on
		// soundSaveFsm.
		if (BtnSkyView.subMode == 1) {
			soundSaveFsm.FsmVariables.GetFsmInt("sqSoundBgm").Value = Stc.soundBgmFlag;
			soundSaveFsm.FsmVariables.GetFsmInt("sqPlayKey").Value = 2;
		}
        
		btnSkyViewCs.CamMoveOut();
	}
}
