/*
 * Checks the collection and creators-list screens against what earlier play leaves behind. Each
 * test starts from Scene.Load, directly or through Play.Round, then either plays a round or fills
 * the collection arrays by hand. It then taps, drags and waits through Play.Steps and reads texts,
 * sprite and material names, scales and shown flags. The principal and student collections, the
 * reached-rank list with its survival labels, the hint key and the 96-entry creators list with its
 * two sort orders are covered.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The collection screens, which show what earlier rounds reached.
public class CollectionTests
{
    [Fact]
    public void CollectionShowsWhatARoundReachedAndTheHintKey()
    {
        // This principal is the one the collection later lists as No.2, so one round both reaches
        // a rank and collects it; the next rank stays ？？？.
        Play.Round("夏服校长");
        Play.Steps("BtnResultBack", "BtnTitleZukan", "wait:1");
        Assert.Equal("死神校长", Play.Text("ZukanRankText0"));
        Assert.Equal("？？？", Play.Text("ZukanRankText1"));
        Play.Steps("ZukanBtn1");
        Assert.Equal("labelSpriteAry1", Scene.O("ZukanSeizon1").GetComponent<Image>().sprite.name);
        Assert.Equal("labelSpriteNone", Scene.O("ZukanSeizon2").GetComponent<Image>().sprite.name);

        Play.Steps("ZukanBtn3");
        Assert.Equal("No.1 ？？？", Play.Text("ZukanNameText"));
        // The key reads 9000, drops to 8000 after one hint and reads 7001 once the view shows the
        // collected No.2, so it changes with both the hints used and the entry shown.
        Assert.Equal(9000, ZukanScroll.rareKochoHintKey);
        Assert.Equal("noneMat", ZukanRareScrollView.zKochoObjAry[0].transform.Find("default").GetComponent<Renderer>().material.name);
        Play.Steps("BtnRareKochoHint");
        Assert.Equal(1, RareKochoObj.zukanKochoHintAry[0]);
        Assert.Equal(8000, ZukanScroll.rareKochoHintKey);
        // A drag of -112 on the content moves the view one entry on, from No.1 to No.2.
        Play.Steps("drag:KochoSvContent:-112");
        Assert.Equal("No.2 夏服校长", Play.Text("ZukanNameText"));
        Assert.Equal(7001, ZukanScroll.rareKochoHintKey);
        Assert.Null(ZukanRareScrollView.zKochoObjAry[1].transform.Find("default").GetComponent<Renderer>().material);

        Play.Steps("ZukanBtn2");
        Assert.Equal("No.1 ？？？", Play.Text("ZukanNameText"));
        Play.Steps("BtnZukanBack");
        Assert.True(Scene.Shown("BtnTitleStart"));
        Assert.Contains("ShowIntersAd(0)", ADNW_Manager.Calls);
        Assert.Null(ZukanRareScrollView.zKochoObjAry[0].transform.parent);
    }

    [Fact]
    public void CollectedRareStudentShowsItsName()
    {
        Scene.Load();
        // Marks the second rare student collected without a round; the drag then shows its name
        // and its cloned Seto__001 model.
        RareSetoObj.zukanSetoGetAry[1] = 1;
        Play.Steps("BtnTitleZukan", "wait:1", "ZukanBtn2", "drag:SetoSvContent:-112");
        Assert.Equal("No.2 夏季水手服女子", Play.Text("ZukanNameText"));
        Assert.Equal("Seto__001(Clone)", ZukanRareScrollView.zSetoObjAry[1].name);
    }

    [Fact]
    public void CreatorsListOpensAfterACreatorsRound()
    {
        Play.Round("HIKAKIN");
        Play.Steps("BtnResultBack");
        Assert.True(Scene.Shown("BtnTortelio"));
        Play.Steps("BtnTortelio");
        Assert.Equal("1/96", Play.Text("TortelioCnt"));
        Assert.Equal("HIKAKIN", Scene.O("TortelioNd000").transform.Find("Name0").GetComponent<Text>().text);
        // Node n holds sorted places 2n and 2n+1, so under sort 1 the collected creator lands at
        // place 68, node 034 slot 0, and node 000 is left blank.
        Play.Steps("TortelioSort1");
        Assert.Equal("", Scene.O("TortelioNd000").transform.Find("Name0").GetComponent<Text>().text);
        Assert.Equal("HIKAKIN", Scene.O("TortelioNd034").transform.Find("Name0").GetComponent<Text>().text);
        Play.Steps("TortelioNd034/YtBtn0");
        Assert.Equal("https://www.youtube.com/user/HikakinTV", Application.OpenedURLs.Single());
        Play.Steps("BtnYoutubeTest", "TortelioSort0");
        Assert.False(Scene.Shown("TortelioNd000/YtBtn0"));
        Play.Steps("BtnTortelioBack", "wait:1");
        Assert.True(Scene.Shown("BtnTitleStart"));

        // It stays for later rounds.
        Play.Steps("BtnTitleStart", "type:猫", "BtnMenuGo", "wait:34", "BtnResultNext", "BtnResultBack");
        Assert.True(Scene.Shown("BtnTortelio"));
    }

    [Fact]
    public void CountAndNameOrderFollowTheCollectedCreators()
    {
        Scene.Load();
        TORTELIO_Manager.tortelioCmpAry[0] = 1;
        TORTELIO_Manager.tortelioCmpAry[13] = 1;
        // With entries 0 and 13 collected, sort 1 puts them at sorted places 0 and 68, the count
        // reads 2/96, and node 000 slot 1 stays empty.
        Scene.C<TORTELIO_Manager>().NodeSetCall(1);
        Assert.Equal("2/96", Play.Text("TortelioCnt"));
        Assert.Equal(new[] { 0, 68 }, Enumerable.Range(0, 96).Where(i => TORTELIO_Manager.tortelioGetArySort[i] == 1));
        var node = Scene.O("TortelioNd000").GetComponent<TORTELIO_Node>();
        Assert.Equal(("70cleam", ""), (node.nodeText[0].text, node.nodeText[1].text));
    }

    [Fact]
    public void NodeShowsItsTwoEntriesAndSqueezesLongNames()
    {
        Scene.Load();
        TORTELIO_Manager.tortelioCmpAry[26] = 1; // 14 characters, node 13 slot 0
        TORTELIO_Manager.tortelioCmpAry[7] = 1;  // 12 characters, node 3 slot 1
        var node13 = Scene.O("TortelioNd013").GetComponent<TORTELIO_Node>();
        var node3 = Scene.O("TortelioNd003").GetComponent<TORTELIO_Node>();
        // Entry 2n+s shows in node n slot s: 26 = 2*13+0 and 7 = 2*3+1, while node 13's other slot
        // has nothing collected, so it stays blank with nodeSprite0.
        node13.DispSet(0);
        node3.DispSet(0);
        Assert.Equal(("Noelchannel/戎克", "nodeSprite1"), (node13.nodeText[0].text, node13.nodeImage[0].sprite.name));
        // While channel buttons show, the 14-character name is squeezed to 0.72 and moved to -22,
        // and the 12-character one to 0.85; with ytFlag off the same names get 0.85 at 0 and full
        // size 1.
        Assert.Equal(0.72f, node13.nodeRect[0].localScale.x);
        Assert.Equal(-22, node13.nodeRect[0].localPosition.x);
        Assert.Equal(("", "nodeSprite0"), (node13.nodeText[1].text, node13.nodeImage[1].sprite.name));
        Assert.Equal(0.85f, node3.nodeRect[1].localScale.x);

        TORTELIO_Manager.ytFlag = false;
        node13.DispSet(0);
        node3.DispSet(0);
        Assert.Equal(0.85f, node13.nodeRect[0].localScale.x);
        Assert.Equal(0, node13.nodeRect[0].localPosition.x);
        Assert.Equal(1, node3.nodeRect[1].localScale.x);
        Assert.False(node13.nodeYtBtn[0].activeSelf);
    }
}
