/*
 * Plays games through Play's tap commands and checks the printed text and the board for when a
 * player is declared the winner.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RuleTests
{
    [Theory]
    [InlineData("across", "0DownPointing 0DownPointing 1DownPointing 1DownPointing 2DownPointing 2DownPointing 3DownPointing")]
    [InlineData("down", "0DownPointing 5DownPointing 0DownPointing 5DownPointing 0DownPointing 5DownPointing 0DownPointing")]
    [InlineData("down to the right", "3LeftPointing 2DownPointing 6LeftPointing 0UpPointing 4LeftPointing 5RightPointing 2DownPointing")]
    [InlineData("up to the right", "6LeftPointing 1DownPointing 1DownPointing 5LeftPointing 2DownPointing 4LeftPointing 3DownPointing")]
    public void FourInARowWinsAndThreeDoNot(string direction, string arrows)
    {
        // Each arrow name becomes a tap command; the first six are played before the deciding
        // seventh.
        string[] taps = arrows.Split(' ').Select(arrow => "tap " + arrow).ToArray();
        Play.Start();
        Play.Run("tap 2Player");
        // Six moves leave Player 1 with only three in a row, so no printed text may mention a win
        // yet.
        Play.Run(taps.Take(6).ToArray());
        Assert.DoesNotContain("wins", Play.Printed.ToString());

        string screen = Play.Run(taps.Last());
        // The direction is the failure message, so a failing case names the line it tested.
        Assert.True(Play.Printed.ToString().Contains("Player 1 wins!!"), direction);
        Assert.Contains("playing: PS", screen);
    }

    [Fact]
    public void TheComputerBlocksThePlayersThreeThenTakesItsOwnWinningCell()
    {
        Play.Start();
        // Seeding Unity's random generator after Start makes each run draw the same random
        // numbers.
        Random.InitState(9);
        Play.Run("tap 1Player", "tap Easy", "tap 0DownPointing", "tap 0DownPointing");
        string screen = Play.Run("tap 0DownPointing");
        // A '2' in row 3 of the first column shows the computer capped the player's three there.
        Assert.Equal('2', Play.Board(screen, 3, 0));

        screen = Play.Run("tap 0DownPointing");
        Assert.Equal(".222", ColumnOne(screen));
        // Three computer pieces in the second column must not count as a win yet.
        Assert.DoesNotContain("wins", Play.Printed.ToString());
        Assert.Equal("2222", ColumnOne(Play.Run("tap 0DownPointing")));
        Assert.Contains("Player 2 wins!!", Play.Printed.ToString());
    }

    // Rows 3 to 6 of the second column, where the computer lines up its pieces in this game.
    static string ColumnOne(string screen) => string.Concat(Enumerable.Range(3, 4).Select(row => Play.Board(screen, row, 1)));
}
