/*
 * Drives whole rounds through engine frames and checks what the screen shows along the way and the
 * state values left behind. Go stops right after the Go tap so each test steps frames itself.
 * PlayOut then steps Engine.FrameTime at a time until ResultBoard.btnDispFlag is set, noting each
 * new Stc.animeSceneNo and running an optional check after every frame. Other tests set Stc values
 * by hand and call one method, such as SetStart or DanjyoScore, to pin down the rules a round
 * rests on: values drawn from the topic, the boys and girls split, events, rare models and the
 * score.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// A round, from Go to the result, and the rules it rests on.
public class RoundTests
{
    /// <summary>
    /// Unlike Play.Round, this stops after the Go tap with no wait, so the caller decides how
    /// frames pass.
    /// </summary>
    static void Go(string topic)
    {
        Scene.Load();
        Play.Steps("BtnTitleStart", "type:" + topic);
        Scene.Tap("BtnMenuGo");
    }

    // Runs frames until the result's buttons, noting each scene as it starts; eachFrame runs after each frame.
    static List<int> PlayOut(System.Action eachFrame = null)
    {
        var scenes = new List<int>();
        // 60 * 40 = 2400 frames is only a cap: if the result buttons never show, the loop still
        // ends and the later assertions fail instead of the test hanging.
        for (int i = 0; i < 60 * 40 && !ResultBoard.btnDispFlag; i++)
        {
            Engine.Step(Engine.FrameTime);
            // Adds an entry only on a change, so a scene lasting many frames gives one entry; on
            // the empty list LastOrDefault gives 0, so the first scene is recorded unless it is 0.
            if (scenes.LastOrDefault() != Stc.animeSceneNo) scenes.Add(Stc.animeSceneNo);
            eachFrame?.Invoke();
        }
        return scenes;
    }

    static int Fallen()
    {
        var students = Scene.O("SetoBox").transform;
        // A student counts as fallen when either of its two down poses is shown; only the first
        // setoTotalCopy children of SetoBox are checked.
        return Enumerable.Range(0, SaveAndLoad.setoTotalCopy).Select(students.GetChild)
            .Count(s => s.Find("SetoDownA").gameObject.activeSelf || s.Find("SetoDownB").gameObject.activeSelf);
    }

    [Fact]
    public void RoundRunsItsScenesInOrderAndStudentsFaintAsTimePasses()
    {
        Go("EXILE");
        Engine.Step(3);
        Scene.Tap("BtnTwitter");
        Engine.Step(0.1f);
        Assert.True(Scene.Shown("PicImage"));
        Assert.Contains("OreNoKocho3D/Play/Camera", GoogleAnalytics.Events);

        var scenes = PlayOut();
        Assert.Equal(new[] { 200, 210, 220, 230, 240, 250, 260, 270 }, scenes);
        Assert.Equal("12小时17分后", Play.Text("TimeText"));
        Assert.Equal(-428.5, Scene.O("ClockHour").transform.localEulerAngles.z, 3);
        Assert.Equal(78, Scene.O("ClockMin").transform.localEulerAngles.z, 3);
        // The 124 survivors equal the sum of setoAry; with the 150 students a new game starts with
        // (the result test reads SetoTotalText 150), 150 - 124 = 26 are expected lying down.
        Assert.Equal(124, Stc.setoIki);
        Assert.Equal(Stc.setoIki, Stc.setoAry.Sum());
        Assert.Equal(150 - 124, Fallen());
        // EXILE is a girls' keyword: every girl stays.
        Assert.Equal(Stc.wariaiB, Stc.wariaiB2);
        Assert.Equal(Stc.setoIki, Stc.wariaiA2 + Stc.wariaiB2);
    }

    [Fact]
    public void EverySceneKindCanBeSkipped()
    {
        Go("美人");
        // After every frame the skip button is tapped whenever it shows, so each of the eight
        // scenes is cut short and the round ends before 20 seconds of game time.
        var scenes = PlayOut(() => { if (Scene.Shown("BtnPlaySkip")) Scene.Tap("BtnPlaySkip"); });
        Assert.Equal(new[] { 200, 210, 220, 230, 240, 250, 260, 270 }, scenes);
        Assert.True(Time.time < 20);
        Assert.False(PlaySet270Anime.lastSkipFlag);
        Assert.False(Scene.O("ScoreTimeFade").activeSelf);
        Assert.Equal("31分后", Play.Text("TimeText"));
        Assert.Equal(28, Stc.setoAry.Sum());
    }

    [Fact]
    public void RoundValuesComeFromTheTopicAndTheRoundStartsClean()
    {
        Scene.Load();
        var set = Scene.C<PlaySet100Data>();
        Scene.O("InputField").GetComponent<InputField>().text = "恋爱";
        // Values left from an earlier round, set so that the assertions below show SetStart clears
        // or replaces each of them; backPosZ is not zeroed but set to 9999.
        Stc.flag3 = true; Stc.wariaiA = 9; Stc.setoAry[3] = 1; Stc.serifuNo = 5; Stc.eventKey = 7; Stc.backPosZ = 0;
        Stc.bonusKochoFlag = true; Stc.bonusSetoSexFlag = true; ResultBoard.btnDispFlag = true; PlaySet270Anime.lastSkipFlag = true;
        set.SetStart();
        Assert.False(Stc.flag3);
        Assert.Equal(0, Stc.wariaiA);
        Assert.Equal(0, Stc.setoAry.Sum());
        Assert.Equal(0, Stc.serifuNo);
        Assert.Equal(0, Stc.eventKey);
        Assert.Equal(9999, Stc.backPosZ);
        Assert.False(Stc.bonusKochoFlag || Stc.bonusSetoSexFlag || ResultBoard.btnDispFlag || PlaySet270Anime.lastSkipFlag);
        Assert.Equal("08987473779907454212937209546205", Stc.nowNumText);
        // Each topic gives fixed values here: 恋爱 gives hour 11, minute 27, survival 46 and
        // setoPlus 0, and 猫 below gives 7, 12, 16 and -6.
        Assert.Equal((11, 27, 46, 0, 0), (Stc.nowHour, Stc.nowMin, Stc.seizonritsu, Stc.setoPlus, Stc.tenki));
        Assert.Equal(Stc.serifuPt2Ary[0], Stc.serifuAry[2]);
        Assert.Equal(1, Stc.setoSetKey);

        Scene.O("InputField").GetComponent<InputField>().text = "猫";
        set.SetStart();
        Assert.Equal((7, 12, 16, -6, 0), (Stc.nowHour, Stc.nowMin, Stc.seizonritsu, Stc.setoPlus, Stc.tenki));

        // Over enough topics, every lecture pattern, every minute and full survival come.
        var patterns = new HashSet<string>();
        var minutes = new HashSet<int>();
        var survival = new HashSet<int>();
        for (int i = 0; i < 200; i++)
        {
            Scene.O("InputField").GetComponent<InputField>().text = "topic" + i;
            set.SetStart();
            // Hour 0 to 12 and minute 0 to 59 bound a talk at 12:59, which is 779 minutes, the cap
            // the score tests rely on.
            Assert.InRange(Stc.nowHour, 0, 12);
            Assert.InRange(Stc.nowMin, 0, 59);
            Assert.InRange(Stc.seizonritsu, 0, 100);
            Assert.InRange(Stc.setoIki, 0, Stc.setoTotal);
            // setoPlus is the change to the school size (+10 takes 150 to 160 in the result test)
            // and is expected to stay within 10 either way.
            Assert.InRange(Stc.setoPlus, -10, 10);
            Assert.InRange(Stc.rareSetoNo, 0, 9);
            patterns.Add(string.Join("|", Stc.serifuAry));
            minutes.Add(Stc.nowMin);
            survival.Add(Stc.seizonritsu);
        }
        Assert.Equal(10, patterns.Count);
        Assert.Contains(59, minutes);
        Assert.Contains(100, survival);
    }

    [Fact]
    public void ChangeThatTheTotalsFloorCutsIsMarked()
    {
        Scene.Load();
        Stc.setoTotal = 100;
        // 猫 brings setoPlus -6, which would take 100 students to 94; the total is expected to stay
        // 100, with PlusNum still showing -6 and PlusCut shown.
        Play.Steps("BtnTitleStart", "type:猫", "BtnMenuGo", "wait:34", "BtnResultNext");
        Assert.Equal("-6", Play.Text("PlusNum"));
        Assert.True(Scene.O("PlusCut").activeSelf);
        Assert.Equal(100, Stc.setoTotal);
    }

    [Theory]
    [InlineData("#1", "EventObj0", 230)]
    [InlineData("#4", "Zawazawa", 240)]
    [InlineData("#100", "EventEroWao", 230)]
    [InlineData("#102", "Gogogo0", 240)]
    public void EventShowsInItsSceneAndIsGoneByTheResult(string topic, string eventObj, int scene)
    {
        Go(topic);
        int shownIn = 0;
        // Keeps the scene number of the first frame the event object shows; the shownIn == 0 check
        // stops later frames from overwriting it.
        PlayOut(() => { if (shownIn == 0 && Scene.Shown(eventObj)) shownIn = Stc.animeSceneNo; });
        Assert.Equal(scene, shownIn);
        Assert.False(Scene.Shown(eventObj));
    }

    [Fact]
    public void RarePrincipalSwapsTheModelAndCountsTheBonus()
    {
        Go("圣诞校长");
        Engine.Step(3);
        Assert.False(Scene.O("Kocho").activeSelf);
        Assert.Equal("Kocho_007(Clone)", Scene.O("RareKochoObj").transform.GetChild(1).gameObject.name);
        Assert.Equal("圣诞校长", Play.Text("RareLabelText"));
        Assert.True(Stc.bonusKochoFlag);
        PlayOut();
        // 11 hours on a clear day: night sky with stars.
        Assert.True(Scene.O("Hoshi").activeSelf);
        Assert.Equal("SkySprC", Scene.O("SkyRenA").GetComponent<SpriteRenderer>().sprite.name);
        // Minutes * 500 + survivors * 500 + 500 bonus, as in ScoreAndRankingTests: an 11:06 talk
        // is 666 minutes, so 333000 + 123 * 500 = 61500 + 500 gives 395000.
        Assert.Equal((11 * 60 + 6) * 500 + 123 * 500 + 500, Stc.nowScore);
        Play.Steps("BtnResultNext", "BtnResultBack");
        Assert.True(Scene.O("Kocho").activeSelf);
        Assert.Equal(1, Scene.O("RareKochoObj").transform.childCount);
    }

    [Fact]
    public void CreatorComesWithItsGreetingAndCancelsTheRareStudent()
    {
        Go("咕琪的房间");
        Engine.Step(3);
        Assert.True(Scene.O("YoutuberBox").activeSelf);
        Assert.Equal("faceSprite4", Scene.O("Face").GetComponent<SpriteRenderer>().sprite.name);
        // A creator's topic gives eventKey 5004, and bonusSetoFlag is expected false, so no
        // rare-student bonus is counted.
        Assert.Equal(5004, Stc.eventKey);
        Assert.False(Stc.bonusSetoFlag);
        Assert.Equal("奇迹啊奇迹", Play.Text("SerifuText"));
    }

    [Theory]
    [InlineData("哥哥", "Seto__004(Clone)", "宇宙人男子", false)]
    [InlineData("冬天", "Seto__001(Clone)", "夏季水手服女子", true)]
    public void RareStudentStandsInTheCrowdShowsAndMayFaint(string topic, string model, string name, bool faints)
    {
        Go(topic);
        for (int i = 0; i < 60 * 30 && Stc.animeSceneNo != 260; i++) Engine.Step(Engine.FrameTime);
        Assert.Equal(model, Scene.O("RareSetoObj").transform.GetChild(0).gameObject.name);
        Engine.Step(0.5f);
        Assert.True(Scene.Shown("RareBar"));
        Assert.Equal(name, Play.Text("RareBarName"));
        // A fainted rare student lies rotated 90 degrees on z: 冬天's student is expected to lie
        // down and 哥哥's to stay standing.
        Assert.Equal(faints, Scene.O("RareSetoObj").transform.GetChild(0).localEulerAngles.z == 90);
        Engine.Step(3);
        Assert.False(Scene.Shown("RareBar"));
    }

    static void Split(string topic)
    {
        Scene.Load();
        Stc.nowText = topic;
        // Digit 23 even: boys first, at 0 percent unless a boys' keyword.
        Stc.nowNumText = new string('0', 32);
        Stc.wariaiA = 75; Stc.wariaiB = 75; Stc.setoIki = 100;
        // 75 boys at even student numbers and 75 girls at odd ones, with 100 survivors to place.
        for (int i = 0; i < 75; i++) { Stc.danshiAry[i] = 2 * i; Stc.jyoshiAry[i] = 2 * i + 1; }
        Scene.C<Danjyo>().DanjyoScore();
    }

    [Fact]
    public void SplitFillsTheOtherSideWhenOneSideIsFull()
    {
        Split("猫");
        // With 100 survivors and 75 places on each side, the side that is filled first takes all
        // 75 and the other gets the 25 left: 猫 gives 25 boys and 75 girls (B is girls, as the
        // girls' keyword test shows), and 胸 gives the reverse.
        Assert.Equal((25, 75), (Stc.wariaiA2, Stc.wariaiB2));
        Assert.Equal(100, Stc.setoAry.Sum());
        Split("胸");
        Assert.Equal((75, 25), (Stc.wariaiA2, Stc.wariaiB2));
        Assert.Equal(100, Stc.setoAry.Sum());
    }

    [Fact]
    public void ResultScoresSavesSharesAndLeadsToASecondRound()
    {
        Play.Round("熊猫");
        Assert.Equal("熊猫的話", Play.Text("WadaiText"));
        // A 10:18 talk is 618 minutes: 618 * 500 = 309000, plus 150 * 500 = 75000 for a full
        // school, gives 384000 with no bonus.
        Assert.Equal(("10", "18", "150", "150"), (Play.Text("TimeHourText"), Play.Text("TimeMinText"), Play.Text("SetoIkiText"), Play.Text("SetoTotalText")));
        Assert.Equal("生存的性别: 男子75人 女子75人", Play.Text("WariaiText"));
        Assert.Equal("384000", Play.Text("TotalText"));
        Assert.Equal("rabel700", Scene.O("IkiRabel").GetComponent<Image>().sprite.name);
        Assert.Equal("受到好评的校长", Play.Text("RankName"));
        Assert.True(Scene.O("Sk108").activeSelf);
        Assert.False(Scene.O("Sk109").activeSelf);
        Assert.Equal("kc108", Scene.O("RankKochoZo").GetComponent<Image>().sprite.name);
        Assert.True(Scene.Shown("HighScore"));
        Assert.Equal(("熊猫的話", 384000), (Stc.scoAryA[0], Stc.scoAryC[0]));
        Assert.Equal(("+10", "10人增加了"), (Play.Text("PlusNum"), Play.Text("PlusText")));
        Assert.Equal(160, Stc.setoTotal);

        Play.Steps("BtnResultMirror");
        Assert.False(Scene.Shown("ResultBoard"));
        Assert.True(Scene.O("WadaiTopText").activeSelf);
        Play.Steps("BtnResultMirror", "BtnTwitter", "BtnResultReview");
        Assert.True(Scene.Shown("ResultBoard"));
        // The share text starts with the topic and score and ends with the captured image's size,
        // which matches the 640 by 1136 screen.
        Assert.StartsWith("『熊猫的事』\n384000pt（生存率100%）", SPShareUtility.Shared.Single());
        Assert.EndsWith("[image 640x1136]", SPShareUtility.Shared.Single());
        // Single requires exactly one recorded address, so the Review tap must be the only one
        // opened in this test.
        Assert.Equal("market://details?id=com.example.placeholder", Application.OpenedURLs.Single());

        Play.Steps("BtnResultBack");
        Assert.True(Scene.Shown("BtnTitleStart"));
        Assert.False(Scene.Shown("ResultBoard"));
        Assert.Equal(2, CamMainBox.flagNo);
        Play.Steps("BtnTitleStart", "BtnHint");
        Assert.NotEqual("", Play.Text("ErrorText"));
        Assert.Equal("学生数: 160人", Play.Text("SetoKazuText"));
        Play.Steps("BtnMenuSubRetry");
        Assert.Equal("熊猫", Scene.O("InputField").GetComponent<InputField>().text);
        Play.Steps("BtnMenuGo", "wait:1");
        Assert.Equal(200, Stc.animeSceneNo);
    }

    [Fact]
    public void NearestStudentIsSparedThenTipsOverAsTheTalkEndsToApplause()
    {
        Go("老师");
        for (int i = 0; i < 60 * 30 && Stc.animeSceneNo != 270; i++) Engine.Step(Engine.FrameTime);
        Assert.Equal(330, Scene.O("Kokuban").transform.localPosition.y, 3);
        Engine.Step(2.5f);
        Assert.True(Scene.O("Pachi0").activeSelf);
        // backPosObjNo picks the spared student: its setoAry entry is 0, yet its upright pose is
        // shown, turned 90 degrees.
        var spared = Scene.O("SetoBox").transform.GetChild(Stc.backPosObjNo).Find("SetoUp");
        Assert.Equal(0, Stc.setoAry[Stc.backPosObjNo]);
        Assert.True(spared.gameObject.activeSelf);
        Assert.Equal(90, spared.localEulerAngles.z, 3);
        PlayOut();
        Assert.False(Scene.O("Pachi0").activeSelf);
        // The blackboard sits at y 330 during the last scene and is expected at y 800 once the
        // result buttons show.
        Assert.Equal(800, Scene.O("Kokuban").transform.localPosition.y, 3);
    }
}
