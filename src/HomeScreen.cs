using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Main menu controller: spawns a fading smiley at every tap or click, then routes the tap to
/// whichever menu button the ray hits.
/// </summary>
public class HomeScreen : MonoBehaviour
{
    private GameObject singlePlayer;
    private GameObject doublePlayer;
    private GameObject buttonTapped;
    private GameObject challenges;
    private GameObject challengesWon;

    //List to store game objects to fade
    System.Collections.Generic.List<GameObject> smileyFace;
    
    // Use this for initialization
    void Start()
    {
        // Must be created before the first Update, which walks this list every frame.
        smileyFace = new System.Collections.Generic.List<GameObject>();
        singlePlayer = GameObject.Find("1Player");
        doublePlayer = GameObject.Find("2Player");
        challenges = GameObject.Find("Challenges");
        challengesWon = GameObject.Find("ChallengesWon");

        // GetInt returns 0 when the key has never been stored, so a first launch shows zero
        // counts.
        challenges.GetComponent<Text>().text = "Challenges: " + PlayerPrefs.GetInt("Challenges");
        challengesWon.GetComponent<Text>().text = "Challenges Won: " + PlayerPrefs.GetInt("ChallengesWon");
    }

    // Update is called once per frame
    void Update()
    {
        //Fade objects on list
        for (int i = 0; i < smileyFace.Count; i++)
        {
            Color c = smileyFace[i].GetComponent<SpriteRenderer>().color;
            // Alpha drops 0.005 per frame, so a smiley lasts about 200 frames, roughly 3.3 seconds
            // at 60 fps.
            c.a = c.a - 0.005f;
            smileyFace[i].GetComponent<SpriteRenderer>().color = c;

            if (smileyFace[i].GetComponent<SpriteRenderer>().color.a <= 0)
            {
                Destroy(smileyFace[i]);
                // Step the index back after removing so the item that shifted into this slot is
                // not skipped.
                smileyFace.RemoveAt(i);
                i--;
            }
        }


        //If there is a touch on the screen
        if (Input.touchCount > 0)
        {
            //If the touch phase is when the touch touches the screen, then check to 
            //see what the touch touched
            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {
                // Only the first touch, and only as it begins, so holding a finger down does not
                // spawn smileys every frame.
                checkTouch(Input.GetTouch(0).position);
            }
        }
        else if( Input.GetMouseButtonDown(0) )
        {
            // Mouse input is checked only when there are no touches, which lets the menu work in
            // the editor.
            checkTouch(Input.mousePosition);
        }
        
    }

    void checkTouch(Vector3 pos) 
    {
        RaycastHit hit;
        Ray ray = Camera.main.ScreenPointToRay(pos);

        //Create a smiley face sprite at touch position
        Vector3 mousePos = Camera.main.ScreenToWorldPoint(pos);
        // Fixed depth keeps the smiley in front of the menu sprites for the camera.
        mousePos.z = -2;
        GameObject fadeSmileyFace = new GameObject();
        fadeSmileyFace.AddComponent<SpriteRenderer>();
        // Reuses the sprite of the scene object named "smiley"; that object must exist or this
        // line throws.
        fadeSmileyFace.GetComponent<SpriteRenderer>().sprite = GameObject.Find("smiley").GetComponent<SpriteRenderer>().sprite;
        fadeSmileyFace.GetComponent<SpriteRenderer>().color = new Color(Random.value, Random.value, Random.value);
        fadeSmileyFace.transform.localScale = new Vector3(0.13f, 0.18f, -1);
        fadeSmileyFace.transform.position = mousePos;

        // The smiley is spawned before the raycast, so it appears even when nothing is hit.
        smileyFace.Add(fadeSmileyFace);

        //If the player touched something, then check for the type of game
        // object touched
        if (Physics.Raycast(ray, out hit))
        {
            //Store the object that was touched
            buttonTapped = hit.collider.gameObject;

            //If the button tapped is the 1-Player button, then set the player preferences and go to the next screen
            if (buttonTapped.name == singlePlayer.name)
            {
                // One player goes on to difficulty selection, so the scene is not loaded here.
                PlayerPrefs.SetInt("gameMode", 1);

                challenges.GetComponent<Text>().enabled = true;
                challengesWon.GetComponent<Text>().enabled = true;
                // The difficulty buttons sit to the right; moving the camera shows them without a
                // scene change.
                Camera.main.transform.position = new Vector3(11.7f, 0, -10);
            }

            //If the button tapped is the 2-Player button, then set the player preferences and go to the next screen
            else if (buttonTapped.name == doublePlayer.name)
            {
                PlayerPrefs.SetInt("gameMode", 2);
                // Two-player mode has no AI, so difficulty is stored as -1.
                PlayerPrefs.SetInt("difficulty", -1);

                UnityEngine.SceneManagement.SceneManager.LoadScene("GameScreen");
            }

            //If the button tapped is the Dalnonex button, then set the player preferences and go to hte next screen
            else if (buttonTapped.name == GameObject.Find("Dalnonex").name)
            {
                PlayerPrefs.SetInt("difficulty", 0);
                UnityEngine.SceneManagement.SceneManager.LoadScene("GameScreen");
            }
            //If the button tapped is the Easy button, then set the player preferences and go to the next screen
            else if (buttonTapped.name == GameObject.Find("Easy").name)
            {
                PlayerPrefs.SetInt("difficulty", 1);
                UnityEngine.SceneManagement.SceneManager.LoadScene("GameScreen");
            }
            //If the button tapped is the Medium button, then set the player preferences and go to the next screen
            else if (buttonTapped.name == GameObject.Find("Medium").name)
            {
                PlayerPrefs.SetInt("difficulty", 2);
                UnityEngine.SceneManagement.SceneManager.LoadScene("GameScreen");
            }
            //If the button tapped is the Hard button, then set the player preferences and go to the next screen
            else if (buttonTapped.name == GameObject.Find("Hard").name)
            {
                PlayerPrefs.SetInt("difficulty", 3);
                UnityEngine.SceneManagement.SceneManager.LoadScene("GameScreen");
            }
            
            //If the button tapped is the back button, then move the camera only show the 1 Player and 2 Player buttons
            else if (buttonTapped.name == GameObject.Find("Back").name)
            {
                // Back returns the camera to the 1 Player and 2 Player buttons and hides the
                // statistics again.
                Camera.main.transform.position = new Vector3(0, 0, -10);
                challenges.GetComponent<Text>().enabled = false;
                challengesWon.GetComponent<Text>().enabled = false;
            }

            //Open up facebook link
            else if( buttonTapped.name == "facebookLogo" )
            {
                Application.OpenURL("https://www.facebook.com/examplestudio/");
            }

            else if (buttonTapped.name == "leaderboard")
            {
            }

            //Open up rate us link
            else if (buttonTapped.name == "rateStar")
            {
                // The callback receives the chosen button text, so the strings here must match
                // those tested in rateUsAlertMessage.
                AndroidNativeFunctions.ShowAlertList("Rate us?", new string[] { "Yes", "No" }, rateUsAlertMessage);
            }

            //Save the player preferences
            PlayerPrefs.Save();
        }    //End if(Physics.Raycast(ray,out hit))
    }   //End void checkTouch( Vector3 pos )


    /// <summary>
    /// Any option other than "Yes" does nothing.
    /// </summary>
    void rateUsAlertMessage(string option)
    {
        if (option == "Yes")
        {
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.ExampleStudio.ExampleConnect&hl=en");
            return;
        }
        else if (option == "No")
        {
            return;
        }
    }
    void facebookAlertMessage(string option)
    {
        if (option == "Yes")
        {
            Application.OpenURL("https://www.facebook.com/examplestudio/");
            return;
        }
        else if (option == "No")
        {
            return;
        }
    }

}
