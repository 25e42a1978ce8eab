/*
 * Checks that the loading scene stays active through 90 engine steps and the home scene is active
 * two steps later.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class LoadingScreenTests
{
    [Fact]
    public void HandsOverToHomeScreenAfterOneAndAHalfSeconds()
    {
        Host.Start();
        Engine.Step(90);
        Assert.Equal("LoadingScreen", SceneManager.GetActiveScene().name);
        Engine.Step(2);
        Assert.Equal("HomeScreen", SceneManager.GetActiveScene().name);
    }
}
