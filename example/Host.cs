// The host's part, which the Unity player does on a device: builds the three scenes of the build list with
// blank placeholder sprites (named so that the screen reads), and turns a player's typed commands into taps
// and frames of the engine stand-in in stubs/.
using UnityEngine;
using UnityEngine.UI;

public static class Host
{
    /// <summary>Starts the game: the scenes in build order, then scene 0 on the first frame.</summary>
    public static void Start()
    {
        Engine.Start(("LoadingScreen", LoadingScene), ("HomeScreen", HomeScene), ("GameScreen", GameScene));
    }

    /// <summary>Runs one command, `tap NAME` or `wait`, then 2 seconds of frames, and returns the screen.</summary>
    public static string Run(string command)
    {
        if (command.StartsWith("tap "))
        {
            string name = command.Substring(4).Trim();
            if (!Engine.Tap(name))
                return "no " + name + " in view";
        }
        else if (command != "wait")
            return "commands: tap NAME, wait";
        Engine.Step(120);
        return Engine.Screen();
    }

    static GameObject Add(string name, float x, float y, string sprite = null, string tag = "Untagged")
    {
        GameObject o = new GameObject { name = name, tag = tag };
        o.transform.position = new Vector3(x, y, 0);
        if (sprite != null)
            o.AddComponent<SpriteRenderer>().sprite = new Sprite { name = sprite };
        return o;
    }

    static GameObject Button(string name, float x, float y, string sprite = null, string tag = "Untagged")
    {
        GameObject o = Add(name, x, y, sprite ?? name, tag);
        o.AddComponent<BoxCollider>();
        return o;
    }

    static void AddCamera()
    {
        GameObject o = Add("Main Camera", 0, 0, null, "MainCamera");
        o.transform.position = new Vector3(0, 0, -10);
        o.AddComponent<Camera>();
    }

    static void LoadingScene()
    {
        AddCamera();
        Add("LoadingScreen", 0, 0).AddComponent<LoadingScreenScript>();
    }

    static void HomeScene()
    {
        AddCamera();
        Add("HomeScreen", 0, 0).AddComponent<HomeScreen>();
        Button("1Player", -1.5f, 1);
        Button("2Player", 1.5f, 1);
        Button("facebookLogo", -2.5f, -2);
        Button("leaderboard", 0.5f, -2);
        Button("rateStar", 2.5f, -2);
        // The difficulty view, which 1Player moves the camera to.
        Button("Dalnonex", 11.2f, 2);
        Button("Easy", 9.2f, 0);
        Button("Medium", 11.2f, 0);
        Button("Hard", 13.2f, 0);
        Button("Back", 11.2f, -2);
        Add("Challenges", 11.7f, -4).AddComponent<Text>().enabled = false;
        Add("ChallengesWon", 11.7f, -5).AddComponent<Text>().enabled = false;
        Add("smiley", 0, 20, "smiley");
    }

    static void GameScene()
    {
        AddCamera();
        Add("GameScreen", 0, 0).AddComponent<GilConnect>();
        Add("Player1", -4.5f, 4, "1").AddComponent<LensFlare>();
        Add("Player2", 4.5f, 4, "2").AddComponent<LensFlare>();
        Add("PS", 0, 0).AddComponent<ParticleSystem>();
        Button("Back", -4.5f, -5);
        // The board is 7 rows (y 3 down to -3) by 6 columns (x -2.5 to 2.5), with an arrow at each end of each line.
        for (int j = 0; j < 6; j++)
        {
            Button(j + "DownPointing", j - 2.5f, 4, "v", "dp");
            Button(j + "UpPointing", j - 2.5f, -4, "^", "up");
        }
        for (int i = 0; i < 7; i++)
        {
            Button(i + "RightPointing", -3.5f, 3 - i, ">", "rp");
            Button(i + "LeftPointing", 3.5f, 3 - i, "<", "lp");
        }
    }
}
