using UnityEngine;

/// <summary>
/// Splash screen that waits a short time, then loads the next scene.
/// </summary>
public class LoadingScreenScript : MonoBehaviour
{

    //Used for loading screen to go to next scene
	float seconds;
    float loadTime;
	// Use this for initialization
	void Start ()
    {
	    seconds = 0;
        loadTime = 1.5f;

	}
	
	// Update is called once per frame
	void Update ()
    {
        //Have a second timer
        //If the seconds are up, then go to the next scene
		seconds += Time.deltaTime;
        if (seconds >= loadTime)
        {
            // Loads by build index 1, so the next scene must keep that position in the build list.
            UnityEngine.SceneManagement.SceneManager.LoadScene(1);
        }
	
	}
}
