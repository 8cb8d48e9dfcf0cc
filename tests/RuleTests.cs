/*
 * Sets Stc fields by hand after Scene.Load, then calls ScoreMas.MakeTotalScore or
 * SaveAndLoad.DataSave directly to check the score, the rank and the four-slot topic ranking
 * without playing a round.
 */
using Xunit;

// The rules the result rests on, without playing a round.
public class ScoreAndRankingTests
{
    static ScoreMas Score(int hour, int min, int iki, int seizon, bool bonus)
    {
        Scene.Load();
        Stc.nowHour = hour; Stc.nowMin = min; Stc.setoIki = iki; Stc.seizonritsu = seizon; Stc.bonusKochoFlag = bonus;
        var score = Scene.C<ScoreMas>();
        score.MakeTotalScore();
        return score;
    }

    [Fact]
    public void ScoreAddsTimeSurvivorsAndOneBonus()
    {
        Score(2, 30, 100, 95, true);
        // A 2:30 talk is 150 minutes: 150 * 500 + 100 survivors * 500 + 500 bonus = 125500, the
        // number the tweet text carries.
        Assert.Equal(150 * 500 + 100 * 500 + 500, Stc.nowScore);
        Assert.Equal(2, Stc.rankNo);
        Assert.Contains("125500pt（生存率95%）", Stc.tweetText);
    }

    [Fact]
    public void ScoreIsCappedAtTheLongestTalkAndAFullSchool()
    {
        Score(20, 0, 600, 100, true);
        // The expected sum counts 20:00 as 779 minutes, 12 * 60 + 59, the longest time a round can
        // show.
        Assert.Equal(600 * 500 + 779 * 500 + 500, Stc.nowScore);
        Assert.Equal(15, Stc.rankNo);
    }

    [Theory]
    [InlineData(0, 20000, 0)]
    [InlineData(0, 20500, 1)]
    [InlineData(100, 639500, 15)]
    public void RankNeedsMoreThanItsThreshold(int min, int iki, int rank)
    {
        // iki * 500 + min * 500 points, with no survival step down.
        Score(0, min, iki / 500, 95, false);
        // For 20500, iki / 500 = 41 survivors, so 41 * 500 = 20500 points reaches rank 1, while
        // exactly 20000 stays at rank 0.
        Assert.Equal(rank, Stc.rankNo);
    }

    [Theory]
    [InlineData(31, 7)]
    [InlineData(21, 6)]
    [InlineData(11, 5)]
    [InlineData(10, 4)]
    public void LowSurvivalStepsTheRankDown(int seizon, int rank)
    {
        Score(12, 0, 0, seizon, false); // 360000 points: rank 7
        // At 360000 points, 31 percent keeps rank 7, 21 costs one step, 11 costs two and 10 costs
        // three.
        Assert.Equal(rank, Stc.rankNo);
    }

    [Fact]
    public void StepDownStopsAtTheLowestRank()
    {
        Score(0, 10, 0, 0, false);
        // 10 minutes is 5000 points, already rank 0, so survival 0 has no lower rank to step to.
        Assert.Equal(0, Stc.rankNo);
    }

    static void Save(string topic, int score)
    {
        Stc.nowTextGobi = topic;
        Stc.nowScore = score;
        Scene.C<SaveAndLoad>().DataSave();
    }

    [Fact]
    public void RankingKeepsTopicsInScoreOrder()
    {
        Scene.Load();
        Save("A", 100);
        Save("B", 300);
        Save("C", 200);
        // Topics are stored with 話 appended; unused slots read - and 0.
        Assert.Equal(new[] { "B話", "C話", "A話", "-" }, Stc.scoAryA);
        Assert.Equal(new[] { 300, 200, 100, 0 }, Stc.scoAryC);
        Assert.Equal(5, Scene.C<SaveAndLoad>().fsm.FsmVariables.GetFsmInt("sqPlayKey").Value);
    }

    [Fact]
    public void ListedTopicMovesUpOnlyWhenItBeatsItsScore()
    {
        Scene.Load();
        Save("A", 300);
        Save("B", 200);
        // A lower score for a topic already listed leaves its entry and score unchanged.
        Save("B", 100);
        Assert.Equal(new[] { "A話", "B話", "-", "-" }, Stc.scoAryA);
        Assert.Equal(200, Stc.scoAryC[1]);
        Save("B", 400);
        Assert.Equal(new[] { "B話", "A話", "-", "-" }, Stc.scoAryA);
        Assert.Equal(new[] { 400, 300, 0, 0 }, Stc.scoAryC);
        Save("C", 200);
        Save("D", 100);
        Save("D", 50);
        Assert.Equal(("D話", 100), (Stc.scoAryA[3], Stc.scoAryC[3]));
    }

    [Fact]
    public void NewScoreThatTiesGoesAhead()
    {
        Scene.Load();
        Save("A", 200);
        Save("B", 200);
        Assert.Equal(new[] { "B話", "A話", "-", "-" }, Stc.scoAryA);
    }
}
