/*
 * Restarts the title voice on each press and shakes the title logo for 0.4 s unless a shake is
 * already running.
 */
using UnityEngine;
using UnityEngine.UI;

public class TitleVoiceBtn : MonoBehaviour
{
	public MyAudio sound128;
	public GameObject titleLogo;

	bool shakeFlag;

	public void PushBtnVoice ()
	{
		// Stopping before Play makes a repeat press restart the clip from the beginning.
		sound128.Stop();
		sound128.Play();

		//揺れ中の場合は動かさない
		if (shakeFlag)
			return;

		// ShakeEnd clears this through iTween's oncomplete, so presses during a shake only replay
		// the sound.
		shakeFlag = true;

		iTween.ShakePosition(titleLogo, iTween.Hash("x", 4, 
		                                                "y", 4, 
		                                                "time", 0.4f, 
		                                                "oncomplete", "ShakeEnd", 
		                                                "oncompletetarget", gameObject));
	}

	void ShakeEnd ()
	{
		shakeFlag = false;
	}
}
