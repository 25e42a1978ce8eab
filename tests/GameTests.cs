/*
 * Plays whole games through Play with typed commands, then checks the text screen, the board cells
 * and what the list dialog printed; the text passed to Play.Start is read as the dialog's answers,
 * so "1\n" picks its first item. Each test starts afresh with Play.Start, taps 2Player, or 1Player
 * and a difficulty, to reach the game scene, and reads pieces as the characters '1' and '2' on the
 * board.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class GameTests
{
    // Player 1 fills the leftmost column from the bottom, player 2 the rightmost: player 1's fourth piece wins.
    public static readonly string[] Player1WinsDown =
    {
        "tap 0DownPointing", "tap 5DownPointing", "tap 0DownPointing", "tap 5DownPointing", "tap 0DownPointing",
        "tap 5DownPointing", "tap 0DownPointing"
    };

    [Fact]
    public void TwoPlayersPushFromEveryEdgeInTurnsAndABlockedEntryKeepsTheTurn()
    {
        Play.Start();
        Play.Run("tap 2Player");
        string screen = Play.Run("tap 0DownPointing");
        Assert.Equal('1', Play.Board(screen, 6, 0));
        Assert.Contains("light on: Player2", screen);

        // Row 6 of column 0 already holds the first piece, so pushing into row 6 from the left is
        // blocked: the screen stays exactly the same and Player2's light stays on, so the turn is
        // kept.
        Assert.Equal(screen, Play.Run("tap 6RightPointing"));

        // An UpPointing arrow pushes into its column from the bottom, and the piece travels up to
        // row 0, the top.
        screen = Play.Run("tap 1UpPointing");
        Assert.Equal('2', Play.Board(screen, 0, 1));
        Assert.Contains("light on: Player1", screen);

        screen = Play.Run("tap 0RightPointing");
        Assert.Equal('1', Play.Board(screen, 0, 0));
        Assert.Contains("light on: Player2", screen);

        // Entering row 3 from the right, the piece slides across to column 0; each player now has
        // two pieces, one for each turn taken.
        screen = Play.Run("tap 3LeftPointing");
        Assert.Equal('2', Play.Board(screen, 3, 0));
        Assert.Equal(2, Play.Pieces(screen, '1'));
        Assert.Equal(2, Play.Pieces(screen, '2'));
        Assert.Contains("light on: Player1", screen);
    }

    [Fact]
    public void AWinPlaysTheFireworksAndOffersPlayAgainReturnHomeAndOk()
    {
        Play.Start("1\n");
        Play.Run("tap 2Player");
        // Answer 1 is Play Again, which empties the board; the next tap's piece is a '1' and no
        // '2' is left.
        string screen = Play.Run(Player1WinsDown);
        Assert.Contains("Player 1 wins!!\n  1. Play Again\n  2. Return Home\n  3. OK", Play.Printed.ToString().ReplaceLineEndings("\n"));
        Assert.Equal(0, Play.Pieces(screen, '1'));
        screen = Play.Run("tap 0DownPointing");
        Assert.Equal('1', Play.Board(screen, 6, 0));
        Assert.Equal(0, Play.Pieces(screen, '2'));

        // Answer 2 is Return Home.
        Play.Start("2\n");
        Play.Run("tap 2Player");
        Play.Run(Player1WinsDown);
        Assert.Equal("HomeScreen", SceneManager.GetActiveScene().name);

        // Answer 3 is OK: the fireworks stop and the board takes no more taps, so a tap gives the
        // same screen as waiting, while Back still leads home.
        Play.Start("3\n");
        Play.Run("tap 2Player");
        screen = Play.Run(Player1WinsDown);
        Assert.DoesNotContain("playing: PS", screen);
        Assert.Equal(Play.Run("wait"), Play.Run("tap 1DownPointing"));
        Play.Run("tap Back");
        Assert.Equal("HomeScreen", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void ATieWhenEveryEdgeCellIsTaken()
    {
        Play.Start();
        Play.Run("tap 2Player");
        string[] edgesOnly =
        {
            "1DownPointing", "0RightPointing", "0RightPointing", "4LeftPointing", "1RightPointing", "2DownPointing",
            "5LeftPointing", "3RightPointing", "2RightPointing", "0UpPointing", "3DownPointing", "0DownPointing",
            "0RightPointing", "0DownPointing", "5UpPointing", "5UpPointing", "6LeftPointing", "5UpPointing",
            "0DownPointing", "0RightPointing", "0RightPointing"
        };
        // The list holds 21 taps, and a 7 by 6 board has 22 edge cells (7 + 7 + 4 + 4); no tie is
        // reported until the 22nd tap below.
        Play.Run(edgesOnly.Select(arrow => "tap " + arrow).ToArray());
        Assert.DoesNotContain("It's a tie!", Play.Printed.ToString());

        // The tie plays the particles and prints no winner.
        Assert.Contains("playing: PS", Play.Run("tap 0DownPointing"));
        Assert.Contains("It's a tie!", Play.Printed.ToString());
        Assert.DoesNotContain("wins", Play.Printed.ToString());
    }

    [Fact]
    public void BackOpensTheHomeScreen()
    {
        Play.Start();
        Play.Run("tap 1Player", "tap Easy", "tap 2DownPointing", "tap Back");
        Assert.Equal("HomeScreen", SceneManager.GetActiveScene().name);
    }

    [Theory]
    [InlineData("Easy")]
    [InlineData("Medium")]
    [InlineData("Hard")]
    public void TheComputerAnswersEachMoveWithOnePiece(string difficulty)
    {
        Play.Start();
        // Seeding makes the computer's replies the same on every run.
        Random.InitState(1);
        Play.Run("tap 1Player", "tap " + difficulty);
        foreach (string arrow in new[] { "0DownPointing", "5UpPointing", "3RightPointing" })
        {
            string screen = Play.Run("tap " + arrow);
            // Equal counts and Player1's light after each tap show that the computer placed
            // exactly one piece and handed the turn back.
            Assert.Equal(Play.Pieces(screen, '1'), Play.Pieces(screen, '2'));
            Assert.Contains("light on: Player1", screen);
        }
        Assert.Equal(3, Play.Pieces(Engine.Screen(), '2'));
        // Engine.Log prints an exception's type name, which for the usual exception types ends in
        // Exception, so a failure logged during play shows up here.
        Assert.DoesNotContain("Exception", Play.Errors.ToString());
    }

    [Fact]
    public void TheChallengeComputerMovesFirstAndAWonChallengeIsCounted()
    {
        Play.Start("2\n");
        // Seed 16 fixes the computer's opening move and its replies, and the nine taps below rely
        // on them to win.
        Random.InitState(16);
        string screen = Play.Run("tap 1Player", "tap Dalnonex");
        Assert.Equal(1, Play.Pieces(screen, '2'));
        Assert.Contains("light on: Player1", screen);
        // The challenge is counted as soon as it opens, before player 1 has moved.
        Assert.Equal(1, PlayerPrefs.GetInt("Challenges"));

        Play.Run("tap 5UpPointing", "tap 5RightPointing", "tap 0RightPointing", "tap 4RightPointing",
            "tap 2RightPointing", "tap 3UpPointing", "tap 3RightPointing", "tap 2RightPointing", "tap 4RightPointing");
        Assert.Contains("Player 1 wins!!", Play.Printed.ToString());
        Assert.Equal("HomeScreen", SceneManager.GetActiveScene().name);

        // The restart reads the PlayerPrefs back from the file through Engine.Start, so the won
        // challenge has been saved as well as counted.
        Play.Start(keepSaved: true);
        Assert.Contains("Challenges: 1\nChallenges Won: 1", Play.Run("tap 1Player"));
    }
}
