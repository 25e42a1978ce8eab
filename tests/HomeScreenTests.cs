/*
 * Checks the home screen's buttons through Play. 1Player and Back move the camera between the menu
 * and the difficulty view, and each mode and difficulty opens the game scene with its PlayerPrefs
 * values. The rate and Facebook buttons go through the list dialog or print a link, and every tap
 * leaves a smiley that fades.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class HomeScreenTests
{
    [Fact]
    public void OnePlayerShowsTheDifficultiesWithTheSavedStatisticsAndBackHidesThem()
    {
        Play.Start();
        Assert.Contains("Challenges: 0\nChallenges Won: 0", Play.Run("tap 1Player"));
        // These are saved to the file, so the restart below, which keeps saved values, reads them
        // back through PlayerPrefs.Load.
        PlayerPrefs.SetInt("Challenges", 3);
        PlayerPrefs.SetInt("ChallengesWon", 1);
        PlayerPrefs.Save();

        // Play.Start returns the first screen, where the challenge texts are still disabled.
        Assert.DoesNotContain("Challenges", Play.Start(keepSaved: true));
        string difficulties = Play.Run("tap 1Player");
        Assert.Equal(1, PlayerPrefs.GetInt("gameMode"));
        // The camera moves to x 11.7, so Dalnonex at (11.2, 2) maps to pixel 550, 750: column 5,
        // and row 10 - 7 = 3 of the 11 rows.
        Assert.Equal(11.7f, Camera.main.transform.position.x);
        Assert.Contains("Challenges: 3\nChallenges Won: 1", difficulties);
        Assert.Equal('D', Play.Cell(difficulties, 3, 5));

        string menu = Play.Run("tap Back");
        Assert.Equal(0f, Camera.main.transform.position.x);
        Assert.DoesNotContain("Challenges", menu);
        // Back puts the camera at x 0, and 2Player at (1.5, 1) maps to pixel 750, 650: column 7,
        // row 4.
        Assert.Equal('2', Play.Cell(menu, 4, 7));
    }

    [Fact]
    public void TwoPlayerOpensTheGameWithNoDifficulty()
    {
        Play.Start();
        Play.Run("tap 2Player");
        Assert.Equal("GameScreen", SceneManager.GetActiveScene().name);
        Assert.Equal(2, PlayerPrefs.GetInt("gameMode"));
        // Two players store difficulty -1, which keeps it apart from Dalnonex's 0 in the test
        // below.
        Assert.Equal(-1, PlayerPrefs.GetInt("difficulty"));
    }

    [Theory]
    [InlineData("Dalnonex", 0)]
    [InlineData("Easy", 1)]
    [InlineData("Medium", 2)]
    [InlineData("Hard", 3)]
    public void EachDifficultyOpensTheGameAgainstTheComputer(string button, int difficulty)
    {
        Play.Start();
        Play.Run("tap 1Player", "tap " + button);
        Assert.Equal("GameScreen", SceneManager.GetActiveScene().name);
        Assert.Equal(1, PlayerPrefs.GetInt("gameMode"));
        Assert.Equal(difficulty, PlayerPrefs.GetInt("difficulty"));
    }

    [Fact]
    public void RateUsOpensTheStoreOnYesAndNothingOnNo()
    {
        // Answer 1 is Yes, which prints the store link; answer 2 below is No and prints none.
        Play.Start("1\n");
        Play.Run("tap rateStar");
        Assert.Contains("Rate us?\n  1. Yes\n  2. No\nopen URL: https://play.google.com/store/apps/details?id=com.ExampleStudio.ExampleConnect&hl=en", Play.Printed.ToString().ReplaceLineEndings("\n"));

        Play.Start("2\n");
        Play.Run("tap rateStar");
        Assert.Contains("Rate us?", Play.Printed.ToString());
        Assert.DoesNotContain("open URL", Play.Printed.ToString());
    }

    [Fact]
    public void FacebookLogoOpensThePage()
    {
        Play.Start();
        Play.Run("tap facebookLogo");
        Assert.Contains("open URL: https://www.facebook.com/examplestudio/", Play.Printed.ToString());
    }

    [Fact]
    public void EveryTapLeavesASmileyInARandomColourThatFadesInAbout200Frames()
    {
        Play.Start();
        string screen = Play.Run("tap leaderboard");
        // The leaderboard at (0.5, -2) maps to pixel 650, 350, which is column 6, row 7. The
        // smiley's 's' replaces the leaderboard's earlier 'l' there, and the screen does that only
        // for a sprite nearer the camera.
        Assert.Equal('s', Play.Cell(screen, 7, 6));
        // The smiley is a GameObject made with new, so it keeps the default name.
        Color colour = GameObject.Find("New Game Object").GetComponent<SpriteRenderer>().color;
        Assert.NotEqual((1f, 1f, 1f), (colour.r, colour.g, colour.b));
        // After the 120 frames of Run the alpha is about 0.4. The smiley still shows after 200
        // frames in all and is destroyed by 202, which shows the 'l' again.
        Assert.InRange(colour.a, 0.4f, 0.41f);

        Engine.Step(80);
        Assert.Equal('s', Play.Cell(Engine.Screen(), 7, 6));
        Engine.Step(2);
        Assert.Equal('l', Play.Cell(Engine.Screen(), 7, 6));
        Assert.Null(GameObject.Find("New Game Object"));
    }
}
