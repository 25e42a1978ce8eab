// Starts the game as the example does, with the answers a player would type into its dialogs, and keeps
// what it printed and logged. The engine is one per process, so the tests run one at a time.
using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Play
{
    public static StringWriter Printed, Errors;

    /// <summary>Starts the game with no saved PlayerPrefs (unless keepSaved) and returns the first screen.</summary>
    public static string Start(string answers = "", bool keepSaved = false)
    {
        if (!keepSaved)
            File.Delete("PlayerPrefs.txt");
        Console.SetIn(new StringReader(answers));
        Console.SetOut(Printed = new StringWriter());
        Console.SetError(Errors = new StringWriter());
        Host.Start();
        return Host.Run("wait");
    }

    /// <summary>Runs the commands one by one and returns the last screen.</summary>
    public static string Run(params string[] commands)
    {
        string screen = null;
        foreach (string command in commands)
            screen = Host.Run(command);
        return screen;
    }

    /// <summary>The character the screen shows at that row and column of its grid.</summary>
    public static char Cell(string screen, int row, int column) => screen.Split('\n')[row + 1][column * 2];

    /// <summary>What the screen shows on the board's cell: '1', '2', or '.' when it is empty.</summary>
    public static char Board(string screen, int row, int column) => Cell(screen, row + 2, column + 3);

    /// <summary>How many of the player's pieces the board shows.</summary>
    public static int Pieces(string screen, char player)
    {
        int count = 0;
        for (int row = 0; row < 7; row++)
            for (int column = 0; column < 6; column++)
                if (Board(screen, row, column) == player)
                    count++;
        return count;
    }
}
