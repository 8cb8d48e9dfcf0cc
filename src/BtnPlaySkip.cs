/*
 * Skip button during playback: logs the skip, hides itself so it cannot fire twice, fades out
 * snd100 if it is playing, and then routes the skip by state.
 */
using UnityEngine;
//--------------------------------------------------------------
public class BtnPlaySkip : MonoBehaviour
{
    public PlayAnimeCon paConCs;
    public ScoreTimeFade stfCs;
    public TimeTextMove ttmCs;
    public PlayAnimeCon paniConCs;
    public MyAudio myAudioCs;
    public AudioSource snd100;
    public GoogleAnalytics gaCs;
    //--------------------------------------------------------------
    public void SkipEvent()
    {
        gaCs.csClient("OreNoKocho3D", "Play", "Skip");
        this.gameObject.SetActive(false);

        if (snd100.isPlaying){myAudioCs.FadeStop(0f,2f);}

        // The static last-skip flag takes priority over the scene number. Otherwise scene 250
        // stops the score fade, scene 260 also stops the time text, and any other scene only calls
        // SkipButtonEvent.
        if (PlaySet270Anime.lastSkipFlag) { paniConCs.AnimeEndLastSkip(); }
        else
        {
            if (Stc.animeSceneNo == 250){ stfCs.FadeInStop(); } //スコアタイム
            else if (Stc.animeSceneNo == 260) { paConCs.SkipButtonEvent(); ttmCs.SkipStop(); } //ボーナスタイム
            else { paConCs.SkipButtonEvent(); }
        }
    }
    //--------------------------------------------------------------
}
