// The example plays the engine's part: Load creates the scene's objects and joins the scripts as the
// game's scene would (each script on its object, each public field given its object or component,
// blank placeholders for art, named after their field), and Run delivers the player's taps and typing.
// Of the scene's PlayMaker graphs it plays only the two parts the scripts leave open: showing the
// title buttons at start-up, and the keyword search (KeywordSearch below).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

/// <summary>
/// All state here is static and filled by Load. O, Join and Screen read the named map, so Load has
/// to run before Run, Tap or Screen. A later Load rebuilds the scene from scratch.
/// </summary>
public static class Scene
{
    /// <summary>
    /// Maps each object name, ignoring case, to its object. Add stores null for a name that a
    /// second object also takes, so a shared name such as "Kage" or "YtBtn0" maps to null. Join
    /// then finds nothing by that name, and Screen prefixes the parent's name.
    /// </summary>
    static Dictionary<string, GameObject> named;

    /// <summary>
    /// The order matters: index 0 is the start button, and indices 1 to 4 take their x positions
    /// from the table in Build. Load activates all five after the first frame.
    /// </summary>
    static readonly string[] titleButtons = { "BtnTitleStart", "BtnTitleHelp", "BtnTitleSetting", "BtnTitleZukan", "BtnTitleRanking" };

    // Field names that name another object of the scene.
    static readonly Dictionary<string, string> alias = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
    {
        ["cvRect"] = "TitleCanvas", ["canvas"] = "TitleCanvas", ["tCanvas"] = "TitleCanvas", ["titleCanvas"] = "TitleCanvas",
        ["mainCam"] = "MainCamera", ["camMain"] = "MainCamera", ["camObj"] = "MainCamera", ["camBoxTrs"] = "CamBox",
        ["mcPivot"] = "Pivot", ["pvObj"] = "Pivot", ["skipBtn"] = "BtnPlaySkip", ["gameBtnObj"] = "BtnGame",
        ["ffBtn"] = "FfBtn", ["ffBtnObj"] = "FfBtn", ["titleLogoObj"] = "TitleLogo", ["tortelioColectionBtn"] = "BtnTortelio", ["NoTouchPanelObj"] = "NoTouchPanel",
        ["MenuCamBox"] = "MenuKochoCamBox", ["MenuBgCamBox"] = "MenuBgCameraBox", ["menuKochoObj"] = "MenuKocho",
        ["mkCam"] = "MenuKochoCam", ["mkObj"] = "MenuKocho", ["mkPos"] = "MenuKochoPos", ["mkMove"] = "MenuKochoMove",
        ["bgCam"] = "MenuBgCam", ["bgQuad"] = "MenuBgQuad", ["menuCam"] = "MenuKochoCam", ["kochoObj"] = "TitleKocho",
        ["iptField"] = "InputField", ["setoKazuTextObj"] = "SetoKazuText", ["bmBackGm"] = "BtnMenuBack", ["bmGo"] = "BtnMenuGo",
        ["clearRect"] = "BtnMenuSubClear", ["retryRect"] = "BtnMenuSubRetry", ["stObj1"] = "GobiSelect1", ["stObj2"] = "GobiSelect2",
        ["tt1"] = "GobiText", ["tt2"] = "GobiSelectText1", ["tt3"] = "GobiSelectText2",
        ["g1t"] = "GobiText", ["g2t"] = "GobiSelectText1", ["g3t"] = "GobiSelectText2",
        ["backBtn"] = "BtnSubMenuBack", ["cloudBoxObj"] = "CoudBox", ["deleteBtnObj"] = "BtnDelete", ["deletePanelObj"] = "DeletePanel",
        ["bokuranoText"] = "KashiText", ["panelObj"] = "ScoreTimeFade", ["panelImage"] = "ScoreTimeFade",
        ["clockTrsA"] = "ClockHour", ["clockTrsB"] = "ClockMin", ["nameText"] = "RareBarName", ["faceObj"] = "Face",
        ["KumoObj"] = "Kumo", ["HoshiObj"] = "Hoshi", ["spImg"] = "SkyPanel", ["snd100"] = "sound100", ["zawazawaObj"] = "Zawazawa",
        ["smmCs100"] = "ScoreMini100", ["smmCs200"] = "ScoreMini200", ["smmCs300"] = "ScoreMini300", ["smmCs400"] = "ScoreMini400",
        ["mini400Rect"] = "ScoreMini400", ["plusCutObj"] = "PlusCut", ["numObj"] = "IkiNum", ["flashObj"] = "IkiFlash",
        ["numText"] = "PlusNum", ["numTextOut"] = "PlusNum", ["ScoreBoard"] = "ResultBoard", ["SetoPlusBoard"] = "SetoPlus",
        ["plusObj"] = "SetoPlus", ["logoObj"] = "TweetLogo", ["fukidashiAImage"] = "FukidashiA",
        ["rectStart"] = "BtnTitleStart", ["rectHelp"] = "BtnTitleHelp", ["rectSetting"] = "BtnTitleSetting",
        ["rectZukan"] = "BtnTitleZukan", ["rectRanking"] = "BtnTitleRanking",
        ["mainCamBox"] = "CamBox", ["zukanBtnsObj"] = "ZukanBtns", ["zukanBackObj"] = "BtnZukanBack", ["btnsObj"] = "ZukanBtns",
        ["btnBack"] = "BtnZukanBack", ["noTouchBtn"] = "ZukanNoTouchBtn", ["titleText"] = "ZukanTitleText", ["snd105Cs"] = "sound105",
        ["kochoBox"] = "ZukanKochoBox", ["setoBox"] = "ZukanSetoBox", ["pvTrs"] = "SetoSvContent", ["pvTrs2"] = "KochoSvContent",
        ["hintBtn"] = "BtnRareKochoHint", ["kochoScrollRect"] = "KochoSv", ["titleBar"] = "TortelioTitleBar", ["cntText"] = "TortelioCnt",
    };

    // Loads the scene, runs its first frame (each script's Start) and shows the title buttons.
    public static void Load()
    {
        // The steps run in a fixed order. Statics are restored and objects built and joined before
        // the first Step, so every Start sees the first values and filled fields.
        Engine.Reset();
        ResetStatics();
        // A fresh map is needed on every Load. If the last scene's names stayed, Add would take
        // every new object as a duplicate and store null for it.
        named = new Dictionary<string, GameObject>(StringComparer.OrdinalIgnoreCase);
        Build();
        // Join throws if any public object or component field is left without a value, so the
        // first frame never runs with a missing field.
        Join();
        Engine.Step(Engine.FrameTime);
        // Runs after the first frame, so any Start that hides these buttons is overridden, as the
        // start-up graph would do.
        foreach (var name in titleButtons) O(name).SetActive(true);
    }

    // A new start of the game: every static of the scripts back to the value it had when the first
    // scene was loaded.
    static Dictionary<FieldInfo, object> firstValues;

    /// <summary>
    /// The first call records the value of every static field in the Stc assembly that is neither
    /// const nor readonly. Every call then writes those values back, so a second Load starts from
    /// the same state as the first.
    /// </summary>
    static void ResetStatics()
    {
        // ??= takes the snapshot only once, on the first Load. Later calls only restore it.
        firstValues ??= typeof(Stc).Assembly.GetTypes()
            .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
            .Where(f => !f.IsLiteral && !f.IsInitOnly).ToDictionary(f => f, f => Copy(f.GetValue(null)));
        // Arrays are copied again on restore. If a script writes into a restored array, the stored
        // first value stays unchanged for the next Load.
        foreach (var first in firstValues) first.Key.SetValue(null, Copy(first.Value));
    }

    /// <summary>
    /// Array.Clone is shallow: it makes a new array holding the same elements. Any other value is
    /// returned as it is, so a list or dictionary static is the same object in the snapshot and in
    /// the live field.
    /// </summary>
    static object Copy(object value) { return value is Array a ? a.Clone() : value; }

    /// <summary>
    /// An unknown name throws KeyNotFoundException. A name that several objects share returns null.
    /// </summary>
    public static GameObject O(string name) { return named[name]; }
    /// <summary>
    /// Returns the first component of type T in Engine.Objects order, meant for scripts that exist
    /// once. First throws InvalidOperationException when no object carries one.
    /// </summary>
    public static T C<T>() where T : Component { return Engine.Objects.Select(o => o.GetComponent<T>()).First(c => c != null); }

    /// <summary>
    /// Creates the object, hangs it under parent when one is given, and adds each component type in
    /// order. Screen and Join depend on its name bookkeeping.
    /// </summary>
    static GameObject Add(string name, GameObject parent, params Type[] types)
    {
        var go = new GameObject(name);
        if (parent != null) go.transform.parent = parent.transform;
        foreach (var type in types)
        {
            var c = go.AddComponent(type);
            // Art: a blank placeholder named after its object.
            if (c is Image image && !panels.Contains(name)) image.sprite = new Sprite(name);
        }
        // The first object with a name is stored, and any later one turns the entry to null for
        // good. For example, 600 "Kage" children give named["Kage"] == null, and the 52 prefab
        // children named "default" do the same.
        named[name] = named.ContainsKey(name) ? null : go;
        return go;
    }

    /// <summary>
    /// Deactivates the object and returns it, so it can wrap an Add call inline.
    /// </summary>
    static GameObject Hidden(GameObject go) { go.SetActive(false); return go; }

    /// <summary>
    /// Sets only anchorMax. The cast throws InvalidCastException if the transform is not a
    /// RectTransform.
    /// </summary>
    static GameObject Anchor(GameObject go, float x, float y)
    {
        ((RectTransform)go.transform).anchorMax = new Vector2(x, y);
        return go;
    }

    /// <summary>
    /// A root with a nonzero sizeDelta is what OnScreen treats as a screen. Its children count as
    /// shown only within half that size: 320 across and 568 up or down.
    /// </summary>
    static GameObject Canvas(string name, params Type[] types)
    {
        var go = Add(name, null, types);
        ((RectTransform)go.transform).sizeDelta = new Vector2(640, 1136);
        return go;
    }

    static readonly Type Img = typeof(Image), Txt = typeof(Text);
    // Images with no art of their own: fades and touch blockers.
    static readonly string[] panels = { "PanelGo", "NoTouchPanel", "NoTouchSelect", "ScoreTimeFade", "ResultNoTouchSelect", "BlackPanel", "ZukanNoTouchPanel", "SkyPanel", "MirrorImage" };

    /// <summary>
    /// The order of creation is the order of Engine.Objects. It decides which component C&lt;T&gt;
    /// picks first and the child order that Explicit reads by index.
    /// </summary>
    static void Build()
    {
        Add("Stc", null, typeof(Stc), typeof(SerifPattern));
        Add("MbDebug", null, typeof(MbDebug));
        Add("PlayMaker", null, typeof(PlayMakerFSM), typeof(KeywordSearch));
        Add("GoogleAnalytics", null, typeof(GoogleAnalytics));
        Add("ADNW_Manager", null, typeof(ADNW_Manager));
        var sounds = Add("Sounds", null);
        // Each number n gives an object "sound" + n. Explicit and the alias table refer to them by
        // these names, for example "sound100".
        foreach (var n in new[] { 100, 105, 107, 108, 109, 110, 111, 112, 113, 114, 115, 116, 119, 120, 121, 122, 123, 126, 127, 128, 200, 201, 202 })
            Add("sound" + n, sounds, typeof(AudioSource), typeof(MyAudio));
        foreach (var n in new[] { "soundReveal", "soundShutter", "soundZawazawa" }) Add(n, sounds, typeof(AudioSource), typeof(MyAudio));

        // The 3D world: camera rig, principals, students, sky.
        var camBox = Add("CamBox", null, typeof(CamMainBox), typeof(ResultRotation));
        // The inner Add runs first, so MainCamera ends up under Pivot, which sits under CamBox.
        Add("MainCamera", Add("Pivot", camBox));
        Add("PivotTitle", null).transform.position = new Vector3(-9.1f, 1, 22);
        Add("TitleKocho", null).transform.position = new Vector3(-9.1f, 0, 22);
        Add("KageB", null);
        Hidden(Add("KabeB", null));
        Hidden(Add("TestKochos", null));
        Hidden(Add("MenuKochoCam", Add("MenuKochoCamBox", null, typeof(CamMenuBox))));
        Add("MenuKochoPos", null).transform.position = new Vector3(-8.5f, -0.56f, 19.93f);
        Add("MenuKochoMove", null);
        Add("MenuKocho", null, typeof(GoInKocho), typeof(KochoYure));
        var bg = Add("MenuBgCameraBox", null, typeof(CamMbBox));
        Hidden(Add("MenuBgCam", bg));
        var quad = Add("MenuBgQuad", bg, typeof(Renderer));
        quad.transform.localPosition = new Vector3(0, 12, 14.26f);
        quad.GetComponent<Renderer>().material = new Material("MenuBg");
        var setoBox = Add("SetoBox", null, typeof(SetoBox));
        // 600 seats in rows of 20. Seat i stands at x = -14 + (i % 20) * 0.5 and z = 20 + (i / 20)
        // * 0.6, using integer division. For example, i = 25 gives x -11.5 and z 20.6.
        for (int i = 0; i < 600; i++)
        {
            // Even seats are named "Seto1" + i and odd ones "Seto2" + i, with three digits. So i =
            // 0 gives "Seto1000" and i = 25 gives "Seto2025".
            var seto = Add("Seto" + (i % 2 == 0 ? 1 : 2) + i.ToString("000"), setoBox, typeof(SetoBoxNum));
            seto.transform.localPosition = new Vector3(-14 + i % 20 * 0.5f, 0, 20 + i / 20 * 0.6f);
            // These children share their names with the other 599 seats, so named holds null for
            // them. Screen prints them as "SetoUp/Kage" and similar.
            Add("Kage", Add("SetoUp", seto));
            Add("SetoDownA", seto);
            Add("SetoDownB", seto);
        }
        Add("BackPos", null);
        Add("BackKage", null, typeof(BackKage));
        Add("RareSetoObj", null, typeof(RareSetoObj)).transform.position = new Vector3(-4.2f, 0, 20);
        Add("Kocho", Add("RareKochoObj", null, typeof(RareKochoObj)));
        Add("Face", Hidden(Add("YoutuberBox", null, typeof(YoutuberCs))), typeof(SpriteRenderer));
        Add("Danjyo", null, typeof(Danjyo));
        var sky = Add("SkyBox", null, typeof(SkyManager));
        foreach (var n in new[] { "SkyRenA", "SkyRenB", "SkyRenC", "SkyRenD", "HouseRenA", "HouseRenB", "HouseRenC", "HouseRenD" })
            Add(n, sky, typeof(SpriteRenderer));
        Add("Kumo", sky);
        Hidden(Add("SkyPanel", sky, Img));
        Hidden(Add("Hoshi", sky));
        Add("ParRain", sky, typeof(ParticleSystem));
        Add("ParSnow", sky, typeof(ParticleSystem));
        var prefabs = Hidden(Add("Prefabs", null));
        // Gives Seto__000 to Seto__009, Kocho_000 to Kocho_039, NoRare0 and NoRare1. Explicit
        // hands them to RareSetoObj and RareKochoObj in this order.
        foreach (var n in Enumerable.Range(0, 10).Select(i => "Seto__" + i.ToString("000"))
                 .Concat(Enumerable.Range(0, 40).Select(i => "Kocho_" + i.ToString("000"))).Concat(new[] { "NoRare0", "NoRare1" }))
            Add("default", Add(n, prefabs, typeof(ZukanFocusObj)), typeof(Renderer));

        // Title and topic menu.
        var title = Canvas("TitleCanvas", typeof(CanvasManeger));
        // All seven buttons first get anchorMax (0.5, 0). BtnMenuBack is re-anchored below.
        foreach (var n in titleButtons.Concat(new[] { "BtnMenuBack", "BtnMenuGo" })) Anchor(Add(n, title, typeof(ButtonManager), Img), 0.5f, 0);
        O("BtnTitleStart").transform.localPosition = new Vector3(0, -368, 0);
        // Index 0 of the table is unused because the loop starts at 1. The four buttons from Help
        // to Ranking sit in one row at y -508: x -155, -55, 45 and 145.
        for (int i = 1; i < 5; i++) O(titleButtons[i]).transform.localPosition = new Vector3(new[] { 0, -155, -55, 45, 145 }[i], -508, 0);
        Anchor(O("BtnMenuBack"), 1, 0).transform.localPosition = new Vector3(420, -514, 0);
        // Starts 600 to the left of the canvas centre, beyond the 320 limit, so Tap and Screen
        // treat it as off the screen until it is moved in.
        O("BtnMenuGo").transform.localPosition = new Vector3(-600, -328, 0);
        // The scale is set on ErrorText's parent, MenuFukidashi. A zero scale makes OnScreen hide
        // both objects until a script scales the parent up.
        Add("ErrorText", Add("MenuFukidashi", title, typeof(MenuFukidashi), Img), Txt).transform.parent.localScale = Vector3.zero;
        // Anchored to the top-left at y 668, past the 568 limit, so both sub-menu buttons start
        // off the screen.
        Anchor(Add("BtnMenuSubRetry", title, typeof(ObjMove), typeof(BtnInputRetry), Img), 0, 1).transform.localPosition = new Vector3(-260, 668, 0);
        Anchor(Add("BtnMenuSubClear", title, typeof(ObjMove), typeof(BtnInputClear), Img), 0, 1).transform.localPosition = new Vector3(-90, 668, 0);
        var input = Add("InputField", title, typeof(InputField), typeof(InputFieldManager));
        // x 800 puts the field off the screen. Type still reaches it, because it finds the field
        // by name rather than by tapping it.
        input.transform.localPosition = new Vector3(800, 0, 0);
        Add("Txtm", input, Txt);
        Add("TxtColor", input, Txt);
        Add("ImgMenuTitle", title, typeof(ObjMove), Img).transform.localPosition = new Vector3(-600, 70, 0);
        // The inner Add creates the button and Add returns the text child, so .transform.parent
        // places the button. The two lines below work the same way.
        Add("GobiText", Add("BtnMenuGobiA", title, typeof(ObjMove), typeof(Gobi), Img), Txt).transform.parent.localPosition = new Vector3(1000, -80, 0);
        Add("GobiSelectText1", Add("GobiSelect1", title, typeof(GobiSelectMove), Img), Txt).transform.parent.localPosition = new Vector3(1000, 0, 0);
        Add("GobiSelectText2", Add("GobiSelect2", title, typeof(GobiSelectMove), Img), Txt).transform.parent.localPosition = new Vector3(1000, 0, 0);
        Hidden(Add("NoTouchPanel", title, Img));
        Hidden(Add("NoTouch", title));
        Hidden(Add("NoTouchSelect", title, typeof(NoTouchSelect), Img));
        Hidden(Add("SetoKazuText", title, Txt));
        Add("FfBtn", title);
        Add("BtnHint", title, typeof(HintBtn), Img);
        Add("TitleLogo", title, typeof(LogoMove), Img);
        // A child of TitleLogo, so a zero scale on the logo also hides this button on the screen.
        Add("BtnVoice", O("TitleLogo"), typeof(TitleVoiceBtn), Img);
        Add("BtnGame", title, typeof(BtnTitleGame), Img);
        Hidden(Add("BtnTortelio", title, typeof(TORTELIO_TitleBtn), Img));
        Add("BtnAnime", title, typeof(AnimeSetthing), typeof(Anime100), Img);

        // Sky view: help, settings, ranking.
        var skyView = Canvas("SkyCanvas", typeof(BtnSkyView));
        Hidden(Add("BtnSubMenuBack", skyView, typeof(SubMenuBackBtn), Img));
        Hidden(Add("Panel0", skyView, Img));
        var panel1 = Hidden(Add("Panel1", skyView, typeof(SoundSelect)));
        // Creates BtnSound0, BtnSound1, BtnSound2 and BtnSound9. Their taps pass the same numbers
        // to SoundSelect.SoundSelectIn.
        foreach (var n in new[] { 0, 1, 2, 9 }) Add("BtnSound" + n, panel1, Img);
        var panel2 = Hidden(Add("Panel2", skyView, typeof(DeleteRanking)));
        for (int i = 1; i <= 3; i++)
            foreach (var n in new[] { "RankingName", "RankingSeizon", "RankingTotal" }) Add(n + i, panel2, Txt);
        Hidden(Add("BtnDelete", panel2, Img));
        var deletePanel = Hidden(Add("DeletePanel", panel2));
        Add("BtnDeleteYes", deletePanel, Img);
        Add("BtnDeleteNo", deletePanel, Img);
        Add("KashiText", Add("Bokurano", skyView, typeof(Bokurano)), Txt);
        var clouds = Add("CoudBox", skyView, typeof(CoudBox));
        for (int i = 1; i <= 5; i++) Add("cloud" + i, clouds, typeof(CoudMove));

        // The round.
        Add("PlayManager", null, typeof(PlayAnimeCon), typeof(PlaySet100Data), typeof(PlaySet200Anime), typeof(PlaySet210Anime),
            typeof(PlaySet220Anime), typeof(PlaySet230Anime), typeof(PlaySet240Anime), typeof(PlaySet250Anime),
            typeof(PlaySet260Anime), typeof(PlaySet270Anime));
        var play = Canvas("PlayCanvas");
        // A fully transparent image, though it is still listed by Screen because it is active with
        // a sprite.
        Add("PanelGo", play, typeof(PanelCon), Img).GetComponent<Image>().color = new Color(1, 1, 1, 0);
        Hidden(Add("BtnPlaySkip", play, typeof(BtnPlaySkip), Img));
        Add("SerifuText", Add("FukidashiA", play, typeof(PlayFukidashiA), typeof(FainalFukidashi), Img), Txt)
            .transform.parent.localPosition = new Vector3(-800, 180, 0);
        var fukidashiB = Add("FukidashiB", play, typeof(PlayFukidashiB), typeof(Play230Timer), Img);
        fukidashiB.transform.localPosition = new Vector3(-800, 150, 0);
        Add("Wadai", fukidashiB, Txt);
        Add("FaText", fukidashiB, Txt);
        // Creates EventObj0 to EventObj3, which Explicit joins to PlayFukidashiB.eventObj in this
        // order.
        for (int i = 0; i < 4; i++) Hidden(Add("EventObj" + i, fukidashiB, Img));
        Hidden(Add("EventEroWao", play, typeof(Event_EroWao), Img));
        Add("Kokuban", play, typeof(KokubanMove)).transform.localPosition = new Vector3(0, 800, 0);
        Hidden(Add("ScoreTimeFade", play, typeof(ScoreTimeFade), Img));
        Add("TimeText", play, typeof(TimeTextMove), Txt).transform.localPosition = new Vector3(900, 20, 0);
        var clock = Add("Clock", play, typeof(ClockCon));
        Add("ClockHour", clock);
        Add("ClockMin", clock);
        Anchor(Add("RareBar", play, typeof(RareBar), Img), 0, 0.5f).transform.localPosition = new Vector3(-620, 0, 0);
        Add("RareBarName", O("RareBar"), Txt);
        Add("RareLabelText", play, Txt);
        var pachi = Add("EventPachi", play, typeof(Event_Pachi));
        for (int i = 0; i < 6; i++) Hidden(Add("Pachi" + i, pachi));
        var gogogo = Add("EventGogogo", play, typeof(Event_GogogoMain));
        for (int i = 0; i < 7; i++) Hidden(Add("Gogogo" + i, gogogo, typeof(Event_GogogoSub), Img));
        Hidden(Add("Zawazawa", play, Img));
        Anchor(Add("BtnTwitter", play, typeof(TwitterCode), Img), 0, 0).transform.localPosition = new Vector3(-270, -373, 0);
        Add("MirrorImage", play, Img);
        // The image is disabled, so Screen skips it until a script enables it.
        Add("PicImage", play, Img).GetComponent<Image>().enabled = false;
        Hidden(Add("TweetLogo", play));

        // The result.
        Add("PlaySet300Result", null, typeof(PlaySet300Result));
        var result = Canvas("ResultCanvas");
        var board = Add("ResultBoard", result, typeof(ResultBoard), typeof(ScoreMas), typeof(SaveAndLoad));
        board.transform.localPosition = new Vector3(-800, 100, 0);
        foreach (var n in new[] { "WadaiText", "TotalText", "WariaiText", "TimeHourText", "TimeMinText", "SetoIkiText", "SetoTotalText" })
            Add(n, board, Txt);
        Add("ResultTitle", result).transform.localPosition = new Vector3(800, 380, 0);
        var iki = Add("IkiRabel", result, typeof(IkiRabel), Img);
        Add("IkiNum", iki, Txt);
        Hidden(Add("IkiTitle", iki));
        Add("IkiFlash", iki);
        // Creates ScoreMini100, 200, 300 and 400, the names the alias table uses for the smmCs and
        // mini400Rect fields.
        for (int i = 1; i <= 4; i++) Add("ScoreMini" + i + "00", result, typeof(ScoreMiniMove), Img);
        var rank = Add("RankBoard", result, typeof(RankBoard));
        rank.transform.localPosition = new Vector3(60, -800, 0);
        var stars = Add("StarGroup", rank, typeof(StarGroup));
        for (int i = 100; i <= 115; i++) Add("Sk" + i, stars, typeof(StarKobetsu), Img);
        Add("RankName", rank, typeof(RankName), Txt);
        Add("RankKochoZo", rank, typeof(KochoZo), Img);
        var plus = Add("SetoPlus", result, typeof(SetoPlus));
        plus.transform.localPosition = new Vector3(-800, -175, 0);
        Add("PlusNum", plus, Txt, typeof(Outline));
        Add("PlusText", plus, Txt);
        foreach (var n in new[] { "SetoGroupA", "SetoGroupB" })
        {
            var group = Hidden(Add(n, plus, typeof(PlusSetoGroup)));
            // Creates SetoGroupA100 to SetoGroupA109 and the same for B. Explicit joins them one
            // by one to st100 to st109.
            for (int i = 100; i <= 109; i++) Add(n + i, group, Img);
        }
        Anchor(Add("BtnResultMirror", result, typeof(BtnResultMirror), Img), 1, 1).transform.localPosition = new Vector3(1000, -54, 0);
        // x 2000 keeps the back button off the screen at first.
        Anchor(Add("BtnResultBack", result, typeof(BtnResultBack), Img), 1, 0).transform.localPosition = new Vector3(2000, 195, 0);
        Anchor(Add("BtnResultReview", result, typeof(BtnResultReview), Img), 0, 1).transform.localPosition = new Vector3(-570, 514, 0);
        Add("BtnResultNext", result);
        Add("HighScore", result, typeof(HighScore), Img);
        Add("ReadLavel", result, typeof(ReadLavel), Img);
        Hidden(Add("PlusCut", result));
        Hidden(Add("WadaiTopText", result));
        Hidden(Add("ResultNoTouch", result));
        Hidden(Add("ResultNoTouchSelect", result, typeof(NoTouchSelect), Img));
        Hidden(Add("BlackPanel", result, Img));

        // The collection (Zukan).
        var zukan = Canvas("ZukanCanvas", typeof(ZukanCanvas));
        var zukanBg = Hidden(Add("ZukanBackGround", zukan));
        Hidden(Add("ZukanNoTouchPanel", zukan, Img));
        var zukanBtns = Hidden(Add("ZukanBtns", zukan, typeof(ZukanButtons)));
        for (int i = 0; i < 4; i++) Add("ZukanBtn" + i, zukanBtns, typeof(ZukanBtnSlect), Img);
        Hidden(Add("BtnZukanBack", zukan, typeof(ZukanBackBtn), Img));
        Hidden(Add("ZukanNoTouchBtn", zukan));
        var ranks = Add("ZukanRanks", zukan, typeof(ZukanRanks));
        for (int i = 0; i < 16; i++)
        {
            var label = Add("ZukanRank" + i, ranks, Img);
            Add("ZukanRankZo" + i, label, Img);
            Add("ZukanRankText" + i, label, Txt);
        }
        var seizon = Add("ZukanSeizon", zukan, typeof(ZukanSeizon));
        for (int i = 0; i < 7; i++) Add("ZukanSeizonText" + i, Add("ZukanSeizon" + i, seizon, Img), Txt, typeof(Outline));
        Add("ZukanTitleText", Add("ZukanTitle", zukan, typeof(ZukanTitle), Img), Txt);
        Add("ZukanRareSv", zukan, typeof(ZukanRareScrollView));
        Add("SetoSvContent", Hidden(Add("SetoSv", zukanBg)));
        var kochoSv = Hidden(Add("KochoSv", zukanBg, typeof(ScrollRect)));
        Add("KochoSvContent", kochoSv);
        Add("BtnRareKochoHint", kochoSv, typeof(RareKochoHintBtn), Img);
        Add("ZukanNameText", zukanBg, typeof(ZukanNameText), Txt);
        Add("KochoHintText", zukanBg, Txt);
        Add("ZukanScPv", zukanBg, typeof(ZukanScPv));
        // Item n of a carousel stands at x 53 + 1.9n, and the item at x 53 is in focus.
        var zukanCam = Hidden(Add("ZukanCamBox", null));
        zukanCam.transform.position = new Vector3(49.86f, 0, 0);
        var charaBox = Add("CharaBox", zukanCam, typeof(ZukanScroll));
        Add("ZukanSetoBox", charaBox);
        Add("ZukanKochoBox", charaBox);

        // The creators collection.
        var tortelio = Canvas("TortelioCanvas", typeof(TORTELIO_Manager));
        var tortelioBg = Add("TortelioBackGround", tortelio);
        for (int i = 0; i < 12; i++) Add("TortelioBg" + i, tortelioBg, typeof(TORTELIO_BgMove), Img);
        Add("TortelioCnt", tortelioBg, Txt);
        for (int i = 0; i < 48; i++)
        {
            // Node names take three digits, TortelioNd000 to TortelioNd047, matching the Names
            // call in Explicit.
            var node = Add("TortelioNd" + i.ToString("000"), tortelioBg, typeof(TORTELIO_Node));
            for (int k = 0; k < 2; k++)
            {
                // Each pass of k adds Slot, Name and YtBtn, so a node's children are in the order
                // Slot0, Name0, YtBtn0, Slot1, Name1, YtBtn1. Explicit picks them by these
                // positions.
                Add("Slot" + k, node, Img);
                Add("Name" + k, node, Txt);
                Add("YtBtn" + k, node, typeof(TORTELIO_YtBtn), Img);
            }
        }
        Hidden(Add("TortelioTitleBar", tortelio));
        Hidden(Add("TortelioIcons", tortelio));
        Hidden(Add("BtnYoutubeTest", tortelio, typeof(TORTELIO_YoutubeTest), Img));
        Hidden(Add("TortelioSort0", tortelio, typeof(TORTELIO_SortBtn), Img));
        Hidden(Add("TortelioSort1", tortelio, typeof(TORTELIO_SortBtn), Img));
        Hidden(Add("BtnTortelioBack", tortelio, typeof(TORTELIO_BackBtn), Img));
        Add("KochoSet0", tortelio);
        Add("KochoSet1", tortelio);
    }

    /// <summary>
    /// O throws for an unknown name, and GetComponent yields null when the object lacks T, so a
    /// wrong name here fails at once or leaves a null entry.
    /// </summary>
    static T[] Comps<T>(params string[] names) where T : Component { return names.Select(n => O(n).GetComponent<T>()).ToArray(); }
    /// <summary>
    /// Children in transform order, which is the order Build created them in.
    /// </summary>
    static GameObject[] Children(GameObject go) { return Enumerable.Range(0, go.transform.childCount).Select(i => go.transform.GetChild(i).gameObject).ToArray(); }
    static GameObject[] Objs(params string[] names) { return names.Select(O).ToArray(); }
    /// <summary>
    /// Numbered names. For example, Names("Pachi", 6) gives Pachi0 to Pachi5, and
    /// Names("TortelioNd", 48, "000") gives TortelioNd000 to TortelioNd047.
    /// </summary>
    static string[] Names(string prefix, int count, string format = "") { return Enumerable.Range(0, count).Select(i => prefix + i.ToString(format)).ToArray(); }

    // The joins that no field name tells; every other field is joined in Join by its name or type.
    static void Explicit()
    {
        // Fields set here are no longer null, so the pass in Join leaves them as they are.
        var sky = C<BtnSkyView>();
        sky.panelAry = Objs("Panel0", "Panel1", "Panel2");
        sky.soudBtnImageAry = Comps<Image>("BtnSound0", "BtnSound1", "BtnSound2", "BtnSound9");
        sky.rtAryA = Comps<Text>("RankingName1", "RankingName2", "RankingName3");
        sky.rtAryB = Comps<Text>("RankingSeizon1", "RankingSeizon2", "RankingSeizon3");
        sky.rtAryC = Comps<Text>("RankingTotal1", "RankingTotal2", "RankingTotal3");
        // soundAry index 0, 1 and 2 take sound200, sound201 and sound202.
        C<SoundSelect>().soundAry = Comps<MyAudio>("sound200", "sound201", "sound202");
        C<BtnPlaySkip>().myAudioCs = O("sound100").GetComponent<MyAudio>();
        C<PlayFukidashiB>().myAudioCs = O("soundReveal").GetComponent<MyAudio>();
        C<PlayFukidashiB>().eventObj = Objs(Names("EventObj", 4));
        C<TwitterCode>().myAudioCs = O("soundShutter").GetComponent<MyAudio>();
        C<TwitterCode>().noTouch = O("ResultNoTouch");
        C<Event_EroWao>().thisImage = O("EventEroWao").GetComponent<Image>();
        C<Event_Pachi>().eventObjAry = Objs(Names("Pachi", 6));
        C<Event_GogogoMain>().eventObjAry = Objs(Names("Gogogo", 7));
        // SetoBox's children are the 600 seats in creation order, so index i is seat i from Build.
        C<SetoBox>().sbnCsAry = Children(O("SetoBox")).Select(g => g.GetComponent<SetoBoxNum>()).ToArray();
        C<RareSetoObj>().rareSetoAry = Objs(Names("Seto__", 10, "000"));
        C<RareKochoObj>().rareKochoAry = Objs(Names("Kocho_", 40, "000"));
        C<RareKochoObj>().noRareKochoAry = Objs("NoRare0", "NoRare1");
        C<ResultBoard>().titleObj = O("ResultTitle");
        C<ResultBoard>().noTouch = O("ResultNoTouch");
        C<IkiRabel>().titleObj = O("IkiTitle");
        C<BtnResultMirror>().NotouchSelect = O("ResultNoTouchSelect");
        C<BtnResultBack>().noTouchSelect = O("ResultNoTouchSelect");
        C<PlaySet300Result>().ntssCs = O("ResultNoTouchSelect").GetComponent<NoTouchSelect>();
        C<Gobi>().ntsCs = O("NoTouchSelect").GetComponent<NoTouchSelect>();
        O("GobiSelect1").GetComponent<GobiSelectMove>().gobiText = O("GobiSelectText1").GetComponent<Text>();
        O("GobiSelect2").GetComponent<GobiSelectMove>().gobiText = O("GobiSelectText2").GetComponent<Text>();
        foreach (var n in new[] { "SetoGroupA", "SetoGroupB" })
        {
            var g = O(n).GetComponent<PlusSetoGroup>();
            // The prefix ends in "1" and i is formatted with two digits. For example, i = 0 gives
            // "SetoGroupA100" and i = 9 gives "SetoGroupA109".
            var st = Objs(Names(n + "1", 10, "00"));
            g.st100 = st[0]; g.st101 = st[1]; g.st102 = st[2]; g.st103 = st[3]; g.st104 = st[4];
            g.st105 = st[5]; g.st106 = st[6]; g.st107 = st[7]; g.st108 = st[8]; g.st109 = st[9];
        }
        var zc = C<ZukanCanvas>();
        zc.backGround = O("ZukanBackGround");
        zc.noTouchPanelObj = O("ZukanNoTouchPanel");
        C<ZukanButtons>().btnObjAry = Objs(Names("ZukanBtn", 4));
        var zr = C<ZukanRanks>();
        zr.RankLabelObjAry = Objs(Names("ZukanRank", 16));
        // The same 16 labels serve both as objects and as their Image components.
        zr.labelImageAry = Comps<Image>(Names("ZukanRank", 16));
        zr.kochozoImgAry = Comps<Image>(Names("ZukanRankZo", 16));
        zr.textRectAry = Comps<RectTransform>(Names("ZukanRankText", 16));
        zr.kochozoTextAry = Comps<Text>(Names("ZukanRankText", 16));
        // The Zo image of the last label, index 15.
        zr.lastKochozoRect = O("ZukanRankZo15").GetComponent<RectTransform>();
        var zs = C<ZukanSeizon>();
        zs.seizonLabelObjAry = Objs(Names("ZukanSeizon", 7));
        zs.seizonLabelImgAry = Comps<Image>(Names("ZukanSeizon", 7));
        zs.seizonTextImg = Comps<Text>(Names("ZukanSeizonText", 7));
        zs.seizonLabelOutlineAry = Comps<Outline>(Names("ZukanSeizonText", 7));
        var tm = C<TORTELIO_Manager>();
        tm.BackGround = O("TortelioBackGround");
        tm.tortelioNodeAry = Comps<TORTELIO_Node>(Names("TortelioNd", 48, "000"));
        tm.tortelioBgMoveAry = Comps<TORTELIO_BgMove>(Names("TortelioBg", 12));
        tm.tortelioParts = Objs("TortelioIcons", "BtnYoutubeTest", "TortelioSort0", "TortelioSort1", "BtnTortelioBack");
        tm.kochoSet = Objs("KochoSet0", "KochoSet1");
        foreach (var node in tm.tortelioNodeAry)
        {
            var parts = Children(node.gameObject);
            // Indices 0 and 3 are the two Slot images, 1 and 4 the Name texts, and 2 and 5 the
            // YtBtn objects, following the child order in Build. Reordering the Adds there would
            // shift these picks.
            node.nodeImage = new[] { parts[0], parts[3] }.Select(g => g.GetComponent<Image>()).ToArray();
            node.nodeText = new[] { parts[1], parts[4] }.Select(g => g.GetComponent<Text>()).ToArray();
            node.nodeRect = new[] { parts[1], parts[4] }.Select(g => g.GetComponent<RectTransform>()).ToArray();
            node.nodeYtBtn = new[] { parts[2], parts[5] };
            node.tortelioYtBtnCs = node.nodeYtBtn.Select(g => g.GetComponent<TORTELIO_YtBtn>()).ToArray();
        }
        // Each sort button gets the images of both buttons, index 0 for TortelioSort0 and index 1
        // for TortelioSort1.
        foreach (var sort in Comps<TORTELIO_SortBtn>("TortelioSort0", "TortelioSort1"))
            sort.tortelioSortBtnImageAry = Comps<Image>("TortelioSort0", "TortelioSort1");
    }

    // Joins each empty public field by its name (or an alias), else by the only component of its
    // type; art fields get a blank placeholder named after the field.
    static void Join()
    {
        // Runs first, so the fields it sets are no longer null and the by-name pass below skips
        // them.
        Explicit();
        // A snapshot of every component on every object. It is used both to walk the scripts and
        // as the pool for the only-one-of-a-type fallback.
        var all = Engine.Objects.SelectMany(o => o.GetComponents<Component>()).ToList();
        var missing = new List<string>();
        // Components from the engine's own assembly are not walked, so only script fields are
        // joined.
        foreach (var c in all.Where(c => c.GetType().Assembly != typeof(Engine).Assembly))
        {
            foreach (var f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                var t = f.FieldType;
                // A null Sprite or Material field gets a placeholder whose name is the field name,
                // which Screen then prints.
                if (t == typeof(Sprite) && f.GetValue(c) == null) f.SetValue(c, new Sprite(f.Name));
                else if (t == typeof(Material) && f.GetValue(c) == null) f.SetValue(c, new Material(f.Name));
                else if (t == typeof(Sprite[]) && f.GetValue(c) is Sprite[] sprites)
                    for (int i = 0; i < sprites.Length; i++) sprites[i] ??= new Sprite(f.Name + i);
                else if ((t == typeof(GameObject) || typeof(Component).IsAssignableFrom(t)) && f.GetValue(c) == null)
                {
                    // The alias wins over the field name. For example, "iptField" looks up
                    // "InputField". A miss or a shared name leaves go null.
                    named.TryGetValue(alias.TryGetValue(f.Name, out var a) ? a : f.Name, out var go);
                    // A GameObject field takes the object. A component field takes that object's
                    // component of the field's type, or null if it has none.
                    object value = t == typeof(GameObject) ? go : go?.GetComponent(t);
                    if (value == null && t != typeof(GameObject))
                    {
                        // Take(2) is enough to tell one from several. A field typed SetoBoxNum has
                        // 600 candidates and stays null, as does a GameObject field, which has no
                        // fallback.
                        var only = all.Where(t.IsInstanceOfType).Take(2).ToList();
                        if (only.Count == 1) value = only[0];
                    }
                    // Misses are gathered so that one exception names all of them, given as
                    // Type.field and listed once each.
                    if (value == null) missing.Add(c.GetType().Name + "." + f.Name);
                    f.SetValue(c, value);
                }
            }
        }
        if (missing.Count > 0) throw new InvalidOperationException("Scene: nothing for " + string.Join(", ", missing.Distinct()));
    }

    // One step of the example: a tap on an object, "type:TEXT", "wait:SECONDS" or "drag:NAME:DX",
    // then a second of frames.
    public static void Run(string step)
    {
        // "type:" is matched by prefix and the rest taken whole, so the text may itself hold
        // colons: "type:a:b" types "a:b".
        string[] part = step.Split(':');
        // Numbers are parsed with the invariant culture, so "0.5" means half a second under any
        // system locale. A missing number throws IndexOutOfRangeException.
        if (step.StartsWith("type:")) Type(step.Substring(5));
        else if (part[0] == "wait") Engine.Step(float.Parse(part[1], System.Globalization.CultureInfo.InvariantCulture));
        else if (part[0] == "drag") O(part[1]).transform.localPosition += new Vector3(float.Parse(part[2], System.Globalization.CultureInfo.InvariantCulture), 0, 0);
        else Tap(step);
        // Every step adds one more second, so "wait:2" advances three seconds in all.
        Engine.Step(1);
    }

    // Typing on a phone: focus the field (the keyboard shows), set the text, then leave it.
    public static void Type(string text)
    {
        // Looked up by name each time, and focused before any text is set, as a phone keyboard
        // would open first.
        var field = GameObject.Find("InputField");
        EventSystem.current.currentSelectedGameObject = field;
        TouchScreenKeyboard.visible = true;
        // One frame with the field focused and the keyboard showing, so scripts that check those
        // during Update see them before the text changes.
        Engine.Step(Engine.FrameTime);
        field.GetComponent<InputField>().text = text;
        // Called directly after setting the text, so the field's handler runs on the new text.
        field.GetComponent<InputFieldManager>().InputTextIn();
        Engine.Step(Engine.FrameTime);
        // After another frame, focus and the keyboard are cleared together.
        EventSystem.current.currentSelectedGameObject = null;
        TouchScreenKeyboard.visible = false;
    }

    /// <summary>
    /// Each entry calls the same method with the same argument the button's click would. The sound
    /// and delete buttons have no script of their own, so their entries call the single SoundSelect
    /// or DeleteRanking.
    /// </summary>
    static readonly Dictionary<string, Action<GameObject>> taps = new Dictionary<string, Action<GameObject>>
    {
        ["BtnTitleStart"] = g => g.GetComponent<ButtonManager>().funcBtnTitleStart(),
        ["BtnTitleHelp"] = g => g.GetComponent<ButtonManager>().funcBtnTitleHelp(0),
        ["BtnTitleSetting"] = g => g.GetComponent<ButtonManager>().funcBtnTitleSetting(1),
        ["BtnTitleRanking"] = g => g.GetComponent<ButtonManager>().funcBtnTitleRanking(2),
        ["BtnTitleZukan"] = g => g.GetComponent<ButtonManager>().funcBtnTitleZukan(),
        ["BtnTortelio"] = g => g.GetComponent<TORTELIO_TitleBtn>().PushTitleTortelioBtn(),
        ["BtnVoice"] = g => g.GetComponent<TitleVoiceBtn>().PushBtnVoice(),
        ["BtnGame"] = g => g.GetComponent<BtnTitleGame>().PushButton(),
        ["BtnAnime"] = g => g.GetComponent<AnimeSetthing>().asStert(),
        ["BtnMenuBack"] = g => g.GetComponent<ButtonManager>().funcBtnMenuBack(),
        ["BtnMenuGo"] = g => g.GetComponent<ButtonManager>().funcBtnMenuGo(),
        ["BtnMenuSubRetry"] = g => g.GetComponent<BtnInputRetry>().InputRetry(),
        ["BtnMenuSubClear"] = g => g.GetComponent<BtnInputClear>().InputClear(),
        ["BtnMenuGobiA"] = g => g.GetComponent<Gobi>().FlagCheck(),
        ["GobiSelect1"] = g => g.GetComponent<GobiSelectMove>().PushSelect(),
        ["GobiSelect2"] = g => g.GetComponent<GobiSelectMove>().PushSelect(),
        ["BtnHint"] = g => g.GetComponent<HintBtn>().PushButton(),
        ["BtnPlaySkip"] = g => g.GetComponent<BtnPlaySkip>().SkipEvent(),
        ["BtnTwitter"] = g => g.GetComponent<TwitterCode>().twitterButton(),
        ["BtnResultNext"] = g => { if (ResultBoard.btnDispFlag) C<ResultBoard>().SetoPlusDisp(); else Console.WriteLine("BtnResultNext is not shown yet"); },
        ["BtnResultMirror"] = g => g.GetComponent<BtnResultMirror>().MirrorSwitch(),
        ["BtnResultBack"] = g => g.GetComponent<BtnResultBack>().GameBack(),
        ["BtnResultReview"] = g => g.GetComponent<BtnResultReview>().GoToReview(),
        ["BtnSubMenuBack"] = g => g.GetComponent<SubMenuBackBtn>().BackButtonPush(),
        ["BtnSound0"] = g => C<SoundSelect>().SoundSelectIn(0),
        ["BtnSound1"] = g => C<SoundSelect>().SoundSelectIn(1),
        ["BtnSound2"] = g => C<SoundSelect>().SoundSelectIn(2),
        ["BtnSound9"] = g => C<SoundSelect>().SoundSelectIn(9),
        ["BtnDelete"] = g => C<DeleteRanking>().PushButtonDeleteIn(),
        ["BtnDeleteYes"] = g => C<DeleteRanking>().PushButtonDeleteYes(),
        ["BtnDeleteNo"] = g => C<DeleteRanking>().PushButtonDeleteNo(),
        ["ZukanBtn0"] = g => g.GetComponent<ZukanBtnSlect>().PushSelect(0),
        ["ZukanBtn1"] = g => g.GetComponent<ZukanBtnSlect>().PushSelect(1),
        ["ZukanBtn2"] = g => g.GetComponent<ZukanBtnSlect>().PushSelect(2),
        ["ZukanBtn3"] = g => g.GetComponent<ZukanBtnSlect>().PushSelect(3),
        ["BtnZukanBack"] = g => g.GetComponent<ZukanBackBtn>().PushBackButton(),
        ["BtnRareKochoHint"] = g => g.GetComponent<RareKochoHintBtn>().PushRareKochoBtn(),
        ["TortelioSort0"] = g => g.GetComponent<TORTELIO_SortBtn>().SortBtnPush(0),
        ["TortelioSort1"] = g => g.GetComponent<TORTELIO_SortBtn>().SortBtnPush(1),
        ["BtnTortelioBack"] = g => g.GetComponent<TORTELIO_BackBtn>().PushBackBtn(),
        ["BtnYoutubeTest"] = g => g.GetComponent<TORTELIO_YoutubeTest>().PushButton(),
    };

    // A tap on an object on the screen, calling the handler its button would; a node's link button is
    // named by its path, e.g. "TortelioNd000/YtBtn0".
    public static bool Tap(string name)
    {
        // Find takes a name or a path. A path is needed for names that many nodes share, such as
        // YtBtn0.
        var go = GameObject.Find(name);
        // Checked first, so a hidden or off-screen target only prints and returns false. After
        // this check go is not null.
        if (!Shown(name))
        {
            Console.WriteLine(name + " is hidden: not tapped");
            return false;
        }
        // Any object with TORTELIO_YtBtn is handled by that script whatever its name, so these
        // buttons need no entry in taps.
        if (go.GetComponent<TORTELIO_YtBtn>() != null) go.GetComponent<TORTELIO_YtBtn>().PushYtBtn();
        else if (taps.TryGetValue(name, out var tap)) tap(go);
        else Console.WriteLine(name + " is no button");
        // True means the tap landed on a shown object, even when that object had no handler.
        return true;
    }

    // An active object on the screen.
    public static bool Shown(string name)
    {
        // Null when Find finds no object by that name or path.
        var go = GameObject.Find(name);
        return go != null && OnScreen(go.transform);
    }

    // Off the 640 x 1136 canvas, or shrunk to nothing, is not on the screen.
    static bool OnScreen(Transform t)
    {
        // The object's world position is taken before t climbs to the root, because it is measured
        // against the root.
        Vector3 p = t.position;
        // Checks the object and each ancestor below the root. A zero scale on any of them, in x or
        // y, hides the object.
        for (; t.parent != null; t = t.parent) if (t.localScale.x == 0 || t.localScale.y == 0) return false;
        // A root with a zero sizeDelta puts no bounds on its objects. Otherwise the offset must be
        // within 320 across and 568 up or down. For example, BtnTitleHelp at (-155, -508) is on
        // the screen and BtnMenuGo at x -600 is not.
        return ((RectTransform)t).sizeDelta.x == 0 || (Math.Abs(p.x - t.position.x) <= 320 && Math.Abs(p.y - t.position.y) <= 568);
    }

    // What the screen shows: every active, non-empty text and the sprite of every shown image.
    public static string Screen()
    {
        var sb = new StringBuilder();
        // Lists objects in Engine.Objects order, so the output follows the order of Build. Each
        // component of an object can add its own line.
        foreach (var go in Engine.Objects.Where(o => o.activeInHierarchy && OnScreen(o.transform)))
            foreach (var c in go.GetComponents<Component>())
            {
                // A name that several objects share goes with its parent's.
                string name = named.TryGetValue(go.name, out var only) && only == go ? go.name : go.transform.parent.gameObject.name + "/" + go.name;
                // A disabled or empty text is skipped. Line breaks become " / " so each entry
                // stays on one line.
                if (c is Text t && t.enabled && t.text != "") sb.AppendLine(name + ": " + t.text.Replace("\n", " / "));
                else if (c is InputField f && f.text != "") sb.AppendLine(name + ": " + f.text);
                else if (c is Image i && i.enabled && i.sprite != null) sb.AppendLine(name + ": [" + i.sprite.name + "]");
            }
        // Empty labels are skipped, and multi-line labels are joined with " / ".
        foreach (var label in GUI.labels.Where(l => l != "")) sb.AppendLine("GUI: " + label.Replace(System.Environment.NewLine, " / "));
        return sb.ToString();
    }
}

// The keyword-search part of the scene's PlayMaker graph: when RareKochoObj sets finishKey to 1, it
// looks the topic up among the names the scripts hold (a rare principal's name or a creator's name,
// standing in for the real keywords, which are unknown; "#N" answers event N) and answers in the
// variables RareKochoSet reads.
public class KeywordSearch : MonoBehaviour
{
    /// <summary>
    /// Joined by Join: no object is named "fsm", so it takes the only PlayMakerFSM, the one on the
    /// PlayMaker object.
    /// </summary>
    public PlayMakerFSM fsm;

    /// <summary>
    /// Polls once a frame: finishKey 1 is a request. It is set back to 0 after each answer, so each
    /// request is answered once.
    /// </summary>
    void Update()
    {
        var v = fsm.FsmVariables;
        if (v.GetFsmInt("finishKey").Value != 1) return;
        string text = v.GetFsmString("searchText").Value;
        // Exact, case-sensitive matches, taking the first index. A name found in both arrays gets
        // the rare answer, because that branch is tested first.
        int rare = Array.IndexOf(RareKochoObj.rareKochoNameAry, text);
        int creator = Array.IndexOf(TORTELIO_Manager.tortelioNameAry, text);
        if (rare >= 0)
        {
            v.GetFsmBool("sqKochoRare").Value = true;
            v.GetFsmInt("sqKochoTransformId").Value = rare;
            v.GetFsmString("sqKochoName").Value = text;
        }
        else if (creator >= 0)
        {
            // Creators answer with 5000 plus their index. For example, the creator at index 3
            // gives event 5003.
            v.GetFsmInt("sqKochoEventId").Value = 5000 + creator;
        }
        else if (text.StartsWith("#") && int.TryParse(text.Substring(1), out int eventId))
        {
            v.GetFsmInt("sqKochoEventId").Value = eventId;
        }
        // Reset on every path, including no match, so the graph is never left waiting.
        v.GetFsmInt("finishKey").Value = 0;
    }
}
