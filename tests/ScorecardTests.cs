/*
 * Checks the scorecard's own counting: how one hole's strokes against par go into the round
 * totals, when the tenth stroke ends a hole, and how a mulligan removes a stroke.
 */
using UnityEngine;
using Xunit;

public class ScorecardTests : Play
{
    [Theory]
    [InlineData(1, 1, 1, 0, 0, 0)]   // an ace on a par 3 is -2, but counts as an ace and nothing else
    [InlineData(2, 2, 0, 1, 0, 0)]   // eagle on a par 4
    [InlineData(2, 8, 0, 0, 1, 0)]   // quadruple bogey
    [InlineData(2, 9, 0, 0, 0, 0)]   // past +4 only the round counts it
    public void HoleCountsByStrokesAgainstPar(int hole, int strokes, int aces, int eagles, int quadrupleBogeys, int others)
    {
        ToHole(hole);
        // Hole 1 is par 3 and hole 2 par 4: 1 on hole 1 is an ace, 2 on hole 2 an eagle, 8 is +4,
        // and 9 is +5, which is counted only in the round score.
        Game.scorecard.scoreThisHole = strokes;
        Game.scorecard.updateStatsForThisHole();

        Assert.Equal(strokes, Scorecard.scoreThisRound);
        Assert.Equal((aces, eagles, quadrupleBogeys), (Scorecard.acesThisRound, Scorecard.eaglesThisRound, Scorecard.quadrupleBogeysThisRound));
        Assert.Equal(others, Scorecard.birdiesThisRound + Scorecard.parsThisRound + Scorecard.bogeysThisRound
            + Scorecard.doubleBogeysThisRound + Scorecard.tripleBogeysThisRound);
    }

    [Fact]
    public void TenthStrokeInPlayEndsTheHole()
    {
        ToHole(1);
        Tee();
        // Starting from 8, a direct stroke makes 9 and the hole goes on. The next shot is the
        // tenth and ends the hole as Max Strokes Taken.
        Game.scorecard.scoreThisHole = 8;
        Game.scorecard.addStroke();
        Assert.False(Shows("[InTheHole]"));

        Do("hold 0.875");
        Assert.True(Shows("Result:  Max Strokes Taken") && Shows("Strokes: 10"));
        Assert.Equal(10, Scorecard.scoreThisRound);
        Assert.Equal(1, PlayerPrefs.GetInt(" Max Strokes"));
        Do("wait 3");
        Assert.True(Shows("[Scoreboard]"));
    }

    [Fact]
    public void MulliganTakesBackOneStroke()
    {
        ToHole(1);
        Game.scorecard.addStroke();
        Game.scorecard.addStroke();
        // Two strokes less one mulligan leaves 1, on the card and on screen.
        Game.scorecard.takeMulligan();
        Assert.Equal(1, Game.scorecard.scoreThisHole);
        Assert.True(Shows("Strokes: 1"));
    }
}
