/*
 * Tests the title screen, the topic menu, the help sky view, the settings, the ranking, the
 * fly-through, the ad button and the debug log by driving a loaded scene. Each test calls
 * Scene.Load first, then taps buttons or runs Play.Steps, and advances simulated time with
 * Engine.Step before checking objects, texts and static fields. Some expected values can only be
 * reached after enough time has passed, so the step lengths matter. The tests share state through
 * the static fields of Stc, CamMainBox.flagNo and the PlayMakerFSM variables.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The jobs of the title, the topic menu and the sky view, played as the example plays them.
public class TitleJobTests
{
    /// <summary>
    /// These are the five title buttons. They must all be visible right after loading, and again
    /// after leaving the topic menu.
    /// </summary>
    static readonly string[] titleButtons = { "BtnTitleStart", "BtnTitleHelp", "BtnTitleSetting", "BtnTitleZukan", "BtnTitleRanking" };

    [Fact]
    public void TitleStartsUpAndTheVoiceShakesTheLogo()
    {
        Scene.Load();
        Engine.Step(1);
        Assert.All(titleButtons, n => Assert.True(Scene.Shown(n)));
        Assert.Equal("校长中的校长", Stc.kochoRankAry[15]);
        Assert.Equal(1, Scene.O("TitleLogo").transform.localScale.x, 3);
        Assert.Equal(1, Scene.O("TitleLogo").GetComponent<Image>().color.a);
        Assert.False(Scene.O("CoudBox").activeSelf);
        // The camera box turns at 7.2 degrees per second around y. One second of stepping lowers
        // the angle by 7.2, checked to one decimal place.
        float y = Scene.O("CamBox").transform.eulerAngles.y;
        Engine.Step(1);
        Assert.Equal(y - 7.2f, Scene.O("CamBox").transform.eulerAngles.y, 1);

        var logo = Scene.O("TitleLogo").transform.localPosition;
        // The voice button plays sound128 and shakes the logo. By 0.6 seconds after the tap, the
        // logo is back at its starting position.
        Scene.Tap("BtnVoice");
        Engine.Step(0.1f);
        Assert.True(Scene.O("sound128").GetComponent<AudioSource>().isPlaying);
        Assert.NotEqual(logo, Scene.O("TitleLogo").transform.localPosition);
        Engine.Step(0.5f);
        Assert.Equal(logo, Scene.O("TitleLogo").transform.localPosition);
    }

    /// <summary>
    /// Spaces only, a newline and an empty topic each show their own warning. None of them starts
    /// the animation: animeSceneNo stays 0 and Go stays visible.
    /// </summary>
    [Theory]
    [InlineData("   ", "只有\n空格哦")]
    [InlineData("a\nb", "没有换行？")]
    [InlineData("", "什么也没有\n输入哦")]
    public void GoRefusesABadTopicWithItsWarning(string topic, string warning)
    {
        Scene.Load();
        Play.Steps("BtnTitleStart");
        Scene.Type(topic);
        Engine.Step(0.5f);
        Scene.Tap("BtnMenuGo");
        Engine.Step(0.1f);
        Assert.Equal(warning, Play.Text("ErrorText"));
        Assert.True(Scene.O("NoTouchPanel").activeSelf);
        // NoTouchPanel blocks input while the warning shows. It is gone again within three
        // seconds.
        Engine.Step(3);
        Assert.False(Scene.O("NoTouchPanel").activeSelf);
        Assert.Equal(0, Stc.animeSceneNo);
        Assert.True(Scene.Shown("BtnMenuGo"));
    }

    [Fact]
    public void MenuCountsClearsPicksTheEndingAndGoesBack()
    {
        Scene.Load();
        Play.Steps("BtnTitleStart");
        Assert.True(Scene.Shown("BtnMenuGo"));
        Assert.False(Scene.Shown("BtnTitleStart"));
        var background = Scene.O("MenuBgQuad").GetComponent<Renderer>().material;
        var offset = background.offset;
        Engine.Step(0.5f);
        Assert.NotEqual(offset, background.offset);
        // A 16-character topic is counted against the limit of 15, so the counter reads "16/15字"
        // and the limit warning shows in the speech bubble.
        Play.Steps("type:1234567890123456");
        Assert.Equal("16/15字", Play.Text("Txtm"));
        Assert.Equal("最多15文字", Play.Text("ErrorText"));
        Assert.True(Scene.Shown("MenuFukidashi"));

        Play.Steps("BtnMenuSubClear");
        Assert.Equal("", Scene.O("InputField").GetComponent<InputField>().text);
        Assert.Equal("0/15字", Play.Text("Txtm"));

        // The second choice leaves gobi1 empty and shows only "話". The first choice sets gobi1 to
        // "的", and the shown text becomes gobi1 followed by "話".
        Play.Steps("BtnMenuGobiA", "GobiSelect2");
        Assert.Equal("", Stc.gobi1);
        Assert.Equal("話", Play.Text("GobiText"));
        Play.Steps("BtnMenuGobiA", "GobiSelect1");
        Assert.Equal("的", Stc.gobi1);
        Assert.Equal("的話", Play.Text("GobiText"));

        Play.Steps("BtnMenuBack");
        Assert.All(titleButtons, n => Assert.True(Scene.Shown(n)));
        Assert.False(Scene.Shown("BtnMenuGo"));
        // Going back from the menu leaves flagNo at 2, the same value the help view's back button
        // leaves.
        Assert.Equal(2, CamMainBox.flagNo);
    }

    [Fact]
    public void HelpOpensTheSkyViewAndBackReturns()
    {
        Scene.Load();
        Play.Steps("BtnTitleHelp");
        Assert.True(Scene.Shown("Panel0"));
        Assert.True(Scene.Shown("BtnSubMenuBack"));
        Assert.False(Scene.Shown("BtnTitleStart"));
        // The help view puts the pivot at y 58. cloud1 then drifts left by 30 units per second.
        Assert.Equal(58, Scene.O("Pivot").transform.localPosition.y, 3);
        float x = Scene.O("cloud1").transform.localPosition.x;
        Engine.Step(1);
        Assert.Equal(x - 30, Scene.O("cloud1").transform.localPosition.x, 1);

        Play.Steps("BtnSubMenuBack");
        Assert.True(Scene.Shown("BtnTitleStart"));
        Assert.False(Scene.Shown("Panel0"));
        Assert.Equal(2, CamMainBox.flagNo);
    }

    [Fact]
    public void SettingsPlayTheChosenMusicWithLyricsAndBackSavesIt()
    {
        Scene.Load();
        // Picking the second sound button sets soundBgmFlag to 2 and starts sound201. It also
        // gives that button sprite spr1, while the other three buttons get spr2.
        Play.Steps("BtnTitleSetting", "BtnSound1");
        Assert.Equal(2, Stc.soundBgmFlag);
        Assert.True(Scene.O("sound201").GetComponent<AudioSource>().isPlaying);
        Assert.Equal(new[] { "spr2", "spr1", "spr2", "spr2" },
            new[] { "BtnSound0", "BtnSound1", "BtnSound2", "BtnSound9" }.Select(n => Scene.O(n).GetComponent<Image>().sprite.name));
        // The lyric line appears only after 18 seconds of playback.
        Play.Steps("wait:18");
        Assert.Equal("一如既往地", Play.Text("KashiText"));

        // The first sound button stops sound201, starts sound200 and clears the lyrics.
        Play.Steps("BtnSound0");
        Assert.Equal("", Play.Text("KashiText"));
        Assert.False(Scene.O("sound201").GetComponent<AudioSource>().isPlaying);
        Assert.True(Scene.O("sound200").GetComponent<AudioSource>().isPlaying);

        // Back writes the choice into the FSM variables sqSoundBgm and sqPlayKey.
        Play.Steps("BtnSubMenuBack");
        var fsm = Scene.C<PlayMakerFSM>().FsmVariables;
        Assert.Equal(1, fsm.GetFsmInt("sqSoundBgm").Value);
        Assert.Equal(2, fsm.GetFsmInt("sqPlayKey").Value);
    }

    [Fact]
    public void RankingShowsTheTopThreeAndDeleteAsksFirst()
    {
        Scene.Load();
        // Row n of the ranking reads index n-1 of each array. For example, RankingSeizon2 shows
        // scoAryB[1], which is 80, and RankingTotal3 shows scoAryC[2], which is 100.
        Stc.scoAryA = new[] { "A話", "B話", "C話", "D話" };
        Stc.scoAryB = new[] { 90, 80, 70, 60 };
        Stc.scoAryC = new[] { 300, 200, 100, 50 };
        Play.Steps("BtnTitleRanking");
        Assert.Equal("A話", Play.Text("RankingName1"));
        Assert.Equal("80", Play.Text("RankingSeizon2"));
        Assert.Equal("100", Play.Text("RankingTotal3"));

        // Delete asks for confirmation first. No keeps the list unchanged.
        Play.Steps("BtnDelete");
        Assert.True(Scene.Shown("BtnDeleteYes"));
        Play.Steps("BtnDeleteNo");
        Assert.Equal("A話", Play.Text("RankingName1"));
        // Yes resets every row to "-" and "0" in the view, in scoAryA, and in the FSM name
        // variable, and then hides the delete button.
        Play.Steps("BtnDelete", "BtnDeleteYes");
        Assert.Equal("-", Play.Text("RankingName1"));
        Assert.Equal("0", Play.Text("RankingTotal1"));
        Assert.Equal("-", Stc.scoAryA[2]);
        Assert.Equal("-", Scene.C<PlayMakerFSM>().FsmVariables.GetFsmString("sqScore1Name").Value);
        Assert.False(Scene.Shown("BtnDelete"));
    }

    [Fact]
    public void EmptyRankingOffersNoDelete()
    {
        // With no scores set, the rows show "-" and no delete button is offered.
        Scene.Load();
        Play.Steps("BtnTitleRanking");
        Assert.Equal("-", Play.Text("RankingName1"));
        Assert.False(Scene.Shown("BtnDelete"));
    }

    [Fact]
    public void FlyThroughLoopsItsCameraSteps()
    {
        Scene.Load();
        Scene.Tap("BtnAnime");
        Engine.Step(0.2f);
        Assert.True(Scene.O("TestKochos").activeSelf);
        Engine.Step(3);
        // The camera reaches the first point at 3.2 seconds and the second at 6.2 seconds. It is
        // back at the first point at 11.2 seconds, which shows the steps loop.
        var first = new Vector3(14, 6, -15);
        Assert.Equal(first, Scene.O("MainCamera").transform.localPosition);
        Engine.Step(3);
        Assert.Equal(new Vector3(2, 2.5f, 3.9f), Scene.O("MainCamera").transform.localPosition);
        Engine.Step(5);
        Assert.Equal(first, Scene.O("MainCamera").transform.localPosition);
        Assert.False(Scene.O("PanelGo").activeSelf);
    }

    [Fact]
    public void GameButtonAsksForTheWallAd()
    {
        Scene.Load();
        Play.Steps("BtnGame");
        // ADNW_Manager.Calls records each requested ad call by name.
        Assert.Contains("ShowWallAd", ADNW_Manager.Calls);
    }

    [Fact]
    public void DebugLogKeepsTheLastTenLinesNumbered()
    {
        Scene.Load();
        for (int i = 0; i < 12; i++) MbDebug.Log("line " + i);
        // One frame must pass so that the GUI draws the log. Single requires that exactly one
        // label was drawn.
        Engine.Step(Engine.FrameTime);
        var lines = GUI.labels.Single().Split(System.Environment.NewLine, System.StringSplitOptions.RemoveEmptyEntries);
        Assert.Equal(10, lines.Length);
        Assert.Equal("000002: line 2", lines[0]);
        Assert.Equal("000011: line 11", lines[9]);
    }
}
