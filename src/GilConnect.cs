/*
 * Runs a tile-sliding connect-four game on a 7 by 6 grid, for two players on one device or one
 * player against the computer. Pieces enter from any edge button and slide until they reach the
 * far edge or meet another piece. Update reads taps or clicks, and checkTouch turns the tapped
 * button, or the button name the computer picked, into a board change and a screen destination.
 * Update then slides the new sprite there and passes the turn once it lands. Because checkTouch
 * calls checkWinner at tap time, won is already set while the last piece moves. In one-player mode
 * goAI scans the board with helperWin into shared candidate lists and picks a button code by
 * priority and difficulty.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class GilConnect : MonoBehaviour
{
    /// <summary>
    /// Fireworks for the result. It is found by the name PS, paused in Start, played when the
    /// result alert opens and stopped by the alert's OK option.
    /// </summary>
    ParticleSystem ps;
    GameObject psObject;
    ParticleSystem.MainModule ma;
    /// <summary>
    /// The two objects that carry a LensFlare to show whose turn it is. drawPlayer looks up the
    /// same names to copy their sprites onto each new piece.
    /// </summary>
    GameObject player1Ball;
    GameObject player2Ball;

    /// <summary>
    /// The logical grid, indexed as board[first][second], with the first index 0-6 and the second
    /// 0-5. A cell holds 0 when empty, or 1 or 2 for the player on it. The computer's cell codes
    /// are first*10+second, so 34 means board[3][4].
    /// </summary>
    List<List<int>> board;
    GameObject buttonTapped;
    /// <summary>
    /// Always 1 or 2. It is the value written into board cells, the colour the win checks compare
    /// against, and the number shown in the win alert.
    /// </summary>
    int playerTurn;
    /// <summary>
    /// playerMovingFlag is true while the newest sprite is still sliding, and input is read only
    /// while it is false. Once won is true it is never set back, so checkTouch stops changing the
    /// board.
    /// </summary>
    bool playerMovingFlag, won = false;
    /// <summary>
    /// startPosition is where drawPlayer places a new sprite. endPosition is the stop point that
    /// checkTouch returns, which Update moves the sprite toward.
    /// </summary>
    Vector3 startPosition, endPosition;
    /// <summary>
    /// The sprite object of the newest piece. Earlier pieces stay in the scene as separate objects
    /// and form the visible board.
    /// </summary>
    GameObject player;

    bool onePlayerMode;
    /// <summary>
    /// Set to 0 or 1 by drawPlayer. rotatePlayer adds to the z angle for 0 and subtracts for 1.
    /// </summary>
    int playerSpin;
    /// <summary>
    /// showWinner equals won after each move and is cleared once the alert opens, so the alert
    /// appears only once. While AITurn is true, checkTouch finds the button by name and ignores the
    /// raycast result. tie is written only by checkWinner.
    /// </summary>
    bool showWinner, AITurn, tie;
    /// <summary>
    /// Keeps the ChallengesWon counter from growing on every frame after a win.
    /// </summary>
    bool updatedPlayerWon = false;

    /// <summary>
    /// winningMoves holds, for each four-cell window where player 2 has three pieces, the first
    /// cell in that window that is not player 2's. winningMoves2 holds both open cells of windows
    /// where player 2 has two pieces and player 1 has none. blockingMoves and blockingMoves2 hold
    /// the same for player 1.
    /// </summary>
    List<int> winningMoves;
    List<int> winningMoves2;
    List<int> blockingMoves;
    List<int> blockingMoves2;
    /// <summary>
    /// smartMoves and smartMoves2 hold the open ends of a two-piece window, for player 2 and player
    /// 1 respectively, when those ends are not on the border.
    /// </summary>
    List<int> smartMoves;
    List<int> smartMoves2;
    /// <summary>
    /// Holds the four orthogonal neighbour codes of a lone piece, found in a window with no
    /// opposing piece.
    /// </summary>
    List<int> oneMove;
    List<int> expertMoves;
    /// <summary>
    /// Holds codes that appear more than once in winningMoves2 or blockingMoves2. createBetterMoves
    /// fills it.
    /// </summary>
    List<int> betterMoves;
    /// <summary>
    /// Holds codes repeated in oneMove.
    /// </summary>
    List<int> oneMove2;

    /// <summary>
    /// Holds the 26 valid button codes. The tens digit is the side and the units digit is the row
    /// or column, as decoded by checkBall and convertFromGillyButton.
    /// </summary>
    List<int> buttonNumArray;
    /// <summary>
    /// Holds pairs of empty cells just beyond a computer piece, in lines that are still open, as
    /// found at the end of helperWin's player-2 branch.
    /// </summary>
    List<int> oneMove3;
    /// <summary>
    /// The difficulty from PlayerPrefs. goAI unlocks extra candidate lists for 0, 2 and 3. Mode 0
    /// also counts a challenge and lets the computer move first.
    /// </summary>
    int mode;
    int secondMove; //on hard for the sake of blocking right away, there are other options because with my AI there are only two options
    int firstMove; //so the hard mode computer doesn't go first
    Vector3 userPastMove;
    // Start is called before the first frame update
    void Start()
    {
        player1Ball = GameObject.Find("Player1");
        player2Ball = GameObject.Find("Player2");

        psObject = GameObject.Find("PS");
        ps = psObject.GetComponent<ParticleSystem>();
        // Paused here so that the fireworks play only after Update calls Play for a result.
        ps.Pause();

        // gameMode 1 means one player against goAI and 2 means two players. Any other value leaves
        // onePlayerMode false and mode at its default of 0.
        if(PlayerPrefs.GetInt("gameMode") == 1)
        {
            onePlayerMode = true;
            mode = PlayerPrefs.GetInt("difficulty");
            Debug.Log(mode);
        }
        else if(PlayerPrefs.GetInt("gameMode") == 2)
        {
            onePlayerMode = false;
            mode = PlayerPrefs.GetInt("difficulty");
        }
        AITurn = false;
        showWinner = false;
        updatedPlayerWon = false;
        secondMove = 0;
        firstMove = 1;
        playerSpin = 0;

        // The lists and button codes are created only in one-player mode, because only goAI and
        // its helpers read them.
        if (onePlayerMode)
        {
            winningMoves = new List<int>();
            winningMoves2= new List<int>();
            blockingMoves = new List<int>();
            blockingMoves2 = new List<int>();
            smartMoves = new List<int>();
            smartMoves2 = new List<int>();
            oneMove = new List<int>();
            expertMoves = new List<int>();
            betterMoves = new List<int>();
            oneMove2 = new List<int>();
            buttonNumArray = new List<int>();
            oneMove3 = new List<int>();

            

            // Keeps only real button codes: 0-5 (top edge), 10-15 (bottom edge), 20-26 (left edge)
            // and 30-36 (right edge), which is 26 entries.
            for(int i = 0; i<37; i++)
            {
                // Trace: 6-9 fail the first test, 16-19 fail the second and 27-29 fail the third.
                // Every other value from 0 to 36 is added.
                if (i< 6 || i > 9)
                {
                    if (i < 16 || i > 19)
                    {
                        if (i < 27 || i > 29)
                        {
                            buttonNumArray.Add(i);
                        }
                    }
                }
            }
        }

        playerMovingFlag = false;
        playerTurn = 1;

        // Challenge mode adds to the Challenges counter and opens with player 2's turn with AITurn
        // set, so the computer moves first.
        if(mode == 0)
        {
            int challengesNum = PlayerPrefs.GetInt("Challenges") + 1;
            PlayerPrefs.SetInt("Challenges", challengesNum);
            PlayerPrefs.Save();
            AITurn = true;
            playerTurn = 2;
        }

        // Builds seven lists of six zeros: first index 0-6, second index 0-5, all empty.
        board = new List<List<int>>();

        for(int i = 0; i<7; i++)
        {
            board.Add(new List<int>());
            for(int j = 0; j<6; j++)
            {
                board[i].Add(0);
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Before a result, each frame either reads input or slides the moving piece. After a
        // result, only the branch further down runs. It finishes the slide, records a challenge
        // win and shows the alert.
        if (won == false)
        {
            //if you are playing two player, do the normal thing
            if (onePlayerMode == false)
            {
                // Input is read only when no piece is moving, so a tap during a slide cannot start
                // a second move.
                if (playerMovingFlag == false)
                {
                    //for mobile
                    if (Input.touchCount > 0)
                    {
                        // Only the first frame of a touch counts, like GetMouseButtonDown on PC,
                        // so one tap makes at most one move.
                        if (Input.GetTouch(0).phase == TouchPhase.Began)
                        {
                            // If the ray hits nothing or the entry cell is full, checkTouch starts
                            // no move. playerMovingFlag stays false and the same player taps
                            // again.
                            endPosition = checkTouch(Input.GetTouch(0).position);
                        }
                    }
                    //for pc
                    else if (Input.GetMouseButtonDown(0))
                    {
                        endPosition = checkTouch(Input.mousePosition);
                    }
                }

                if (playerMovingFlag == true)
                {
                    // MoveTowards moves the sprite at most 0.16 units per frame and stops exactly
                    // on endPosition, which the equality test below relies on.
                    player.transform.position = Vector3.MoveTowards(player.transform.position, endPosition, 0.16f);
                    rotatePlayer();

                    if (player.transform.position == endPosition)
                    {
                        playerMovingFlag = false;
                        // Swaps the turn: (1+2)%2+1 gives 2 and (2+2)%2+1 gives 1. It runs only
                        // after the piece lands.
                        playerTurn = ((playerTurn + 2) % 2) + 1;
                    }
                }
            }

            //otherwise run the AI code
            else
            {
                // In one-player mode, player 1 is the human and player 2 is the computer.
                if(playerTurn == 1)
                {
                    if (playerMovingFlag == false)
                    {
                        //for mobile
                        if (Input.touchCount > 0)
                        {
                            if (Input.GetTouch(0).phase == TouchPhase.Began)
                            {
                                endPosition = checkTouch(Input.GetTouch(0).position);
                            }
                        }
                        //for pc
                        else if (Input.GetMouseButtonDown(0))
                        {
                            endPosition = checkTouch(Input.mousePosition);
                        }
                    }

                    if (playerMovingFlag == true)
                    {
                        player.transform.position = Vector3.MoveTowards(player.transform.position, endPosition, 0.16f);
                        rotatePlayer();

                        if (player.transform.position == endPosition)
                        {
                            playerMovingFlag = false;
                            playerTurn = ((playerTurn + 2) % 2) + 1;
                            // Set only after the human's piece lands, so the computer's move is
                            // not computed and started while that sprite is still sliding.
                            AITurn = true;
                        }
                    }
                }
                else if(playerTurn == 2)
                {
                    //the AI part of the code when it is actually the AI's turn
                    if(AITurn == true)
                    {
                        //gets around the bug where you could go faster for the game easy
                        if(mode == 0)
                        {
                            // In mode 0 this runs on the computer's opening turn. It primes
                            // secondMove with 2 for goAI and clears firstMove, so the branch below
                            // takes its else path.
                            if(firstMove == 1)
                            {
                                secondMove = 2;
                                firstMove = 0;
                            }
                        }

                        // In non-challenge modes the computer's first move is sent through
                        // checkTouch with userPastMove and goAI's button. Challenge mode already
                        // set firstMove to 0 above, so it always takes the other branch.
                        if (firstMove == 1)
                        {
                            firstMove = 0;
                            endPosition = checkTouch(userPastMove, convertFromGillyButton(goAI()));
                            
                        }
                        else
                        {
                            // The screen point does not matter here. AITurn is still true, so
                            // checkTouch uses the button name that convertFromGillyButton built
                            // from goAI's code.
                            endPosition = checkTouch(new Vector3(0,0,0), convertFromGillyButton(goAI()));
                        }
                        // Cleared only after checkTouch, because checkTouch reads AITurn to choose
                        // the named button over the raycast.
                        AITurn = false;
                    }
                    // The computer's sprite slides here. When it lands, the turn returns to 1 and
                    // the human's input is read again.
                    if (playerMovingFlag == true)
                    {
                        player.transform.position = Vector3.MoveTowards(player.transform.position, endPosition, 0.16f);
                        rotatePlayer();

                        if (player.transform.position == endPosition)
                        {
                            playerMovingFlag = false;
                            playerTurn = ((playerTurn + 2) % 2) + 1;
                        }
                    }
                }
                
            }

            //making it so that you can tell who's turn it is
            if (playerTurn == 1)
            {
                // The glow marks the player whose turn it is. It is updated every frame before a
                // result.
                player1Ball.GetComponent<LensFlare>().enabled = true;
                player2Ball.GetComponent<LensFlare>().enabled = false;
            }
            else if (playerTurn == 2)
            {
                player1Ball.GetComponent<LensFlare>().enabled = false;
                player2Ball.GetComponent<LensFlare>().enabled = true;
            }
        }

        //this is the code when someone wins, so there is really just a bunch of fireworks and text that appears
        else if (won == true)
        {
            // The winning or tying piece still finishes its slide before the result is handled.
            if (playerMovingFlag == true)
            {
                player.transform.position = Vector3.MoveTowards(player.transform.position, endPosition, 0.16f);
                if (player.transform.position == endPosition)
                {
                    playerMovingFlag = false;
                }
            }
            else
            {
                //this is what happens whenever there is a win
                if (mode == 0 && playerTurn == 1 && updatedPlayerWon == false && tie == false)
                {
                    int challengesWonNum = PlayerPrefs.GetInt("ChallengesWon");
                    challengesWonNum++;
                    PlayerPrefs.SetInt("ChallengesWon", challengesWonNum);
                    PlayerPrefs.Save();
                    Debug.Log("i won the game again" + challengesWonNum);
                    updatedPlayerWon = true;
                }
                    Debug.Log(ps.isPlaying);
                    Debug.Log("stopped "+ ps.isStopped);
                // Taps still go through checkTouch. It no longer changes the board once won is
                // set, but it still handles the Back button.
                if (Input.touchCount > 0)
                {
                    if (Input.GetTouch(0).phase == TouchPhase.Began)
                    {
                        endPosition = checkTouch(Input.GetTouch(0).position);
                    }
                }
                else if (Input.GetMouseButtonDown(0))
                {
                    endPosition = checkTouch(Input.mousePosition);
                }
            
                // showWinner was set by checkWinner and is cleared right after the alert opens, so
                // Play and the alert happen only once for each result.
                if(showWinner == true)
                {
                    ps.Play();
                    if (tie == true)
                    {
                        AndroidNativeFunctions.ShowAlertList("It's a tie!",
                        new string[] {
                            "Play Again",
                            "Return Home",
                            "OK"
                        }, ShowAlertListAction);
                        showWinner = false;
                    }
                    else
                    {
                        // playerTurn names the player who made the last move, because the turn is
                        // not flipped after a winning move.
                        AndroidNativeFunctions.ShowAlertList("Player " + playerTurn + " wins!!",
                        new string[] {
                             "Play Again",
                             "Return Home",
                             "OK"
                        }, ShowAlertListAction);
                        showWinner = false;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Callback for the result alert, so each option string must match the labels passed to
    /// ShowAlertList exactly. Play Again reloads the scene after a short wait, and Return Home
    /// loads HomeScreen. OK only stops the fireworks and leaves the finished board on screen.
    /// </summary>
    private void ShowAlertListAction(string option)
    {
        if(option == "Play Again")
        {
            StartCoroutine(RestartGame());
        }
        else if(option == "Return Home")
        {
            SceneManager.LoadScene("HomeScreen");
        }
        else if(option == "OK")
        {
            ps.Stop();
        }
    }

    /// <summary>
    /// Reports a tie when every edge entry cell is occupied, because then no piece can enter from
    /// any side. checkWinner runs this after the line checks, so a move that completes a line and
    /// fills the last edge cell is a win rather than a tie.
    /// </summary>
    private bool checkForTie()
    {
        // board[0].Count is 6, so this loop covers board[0][0..5] and board[6][0..5]. The next
        // loop covers board[0..6][0] and board[0..6][5].
        for(int i = 0; i<board[0].Count; i++)
        {
            if(board[0][i] == 0 || board[board.Count-1][i] == 0)
            {
                return false;
            }
        }

        for (int i = 0; i < board.Count; i++)
        {
            if (board[i][0] == 0 || board[i][board[0].Count-1] == 0)
            {
                return false;
            }
        }
        return true;
    }


    //when the game is over, it wait before calling this
    IEnumerator RestartGame()
    {
        // Reloading the active scene runs Start again, which rebuilds the board and resets every
        // field.
        yield return new WaitForSeconds(0.1f);
        string currentScene = SceneManager.GetActiveScene().name;
        SceneManager.LoadScene(currentScene);
    }

    /// <summary>
    /// Applies one move and returns the screen point where the new piece should stop. When AITurn
    /// is true, GameObject.Find(name) gives the button. Otherwise the collider hit by the ray from
    /// pos is the button. The button's tag gives its side and its name's first character gives the
    /// row or column. If nothing is hit and AITurn is false, nothing changes and the result is (0,
    /// 0, -1.5).
    /// </summary>
    Vector3 checkTouch(Vector3 pos, string name = "")
    {
        RaycastHit hit;
        Ray ray = Camera.main.ScreenPointToRay(pos);
        float x = 0, y = 0;

        if (Physics.Raycast(ray, out hit) || AITurn==true)
        {
            if (AITurn == true)
            {
                buttonTapped = GameObject.Find(name);
                Debug.Log(name);
                Debug.Log("button that was tapped"+buttonTapped.name);
            }
            else
            {
                buttonTapped = hit.collider.gameObject;
            }

            float startX, startY;

            // Subtracting 48 turns a leading character '0' to '9' into 0 to 9, so 3RightPointing
            // gives 3. Only the first character is read, so indices stay single digits.
            int buttonNum = buttonTapped.name[0] - 48;

            // x and y start at the button's own position. Each branch overwrites one of them with
            // the landing cell's marker, so the other stays on the button's row or column.
            x = buttonTapped.transform.position.x;
            y = buttonTapped.transform.position.y;
            startX = buttonTapped.transform.position.x;
            startY = buttonTapped.transform.position.y;

            if (won == false)
            {
                // rp enters board[buttonNum] at second index 0 and slides toward 5. The
                // destination x comes from the DownPointing markers.
                if (buttonTapped.tag == "rp")
                {
                    

                    // Moves only if the entry cell is empty. Otherwise no sprite is made and the
                    // turn does not pass.
                    if (board[buttonNum][0] == 0)
                    {
                        x = GameObject.Find("0DownPointing").transform.position.x;

                        int i = 1;
                        // Each step writes the piece into the next cell and clears the one behind
                        // it. The walk stops before the first occupied cell or after index 5.
                        // Trace: a row [0,0,0,1,0,0] stops with i=3 and the piece at 2, and an
                        // empty row ends with i=6 and the piece at 5.
                        for (; i < 6 && board[buttonNum][i] == 0; i++)
                        {
                            x = GameObject.Find(i + "DownPointing").transform.position.x;
                            board[buttonNum][i] = playerTurn;
                            board[buttonNum][i - 1] = 0;
                        }

                        // If the cell after the entry is occupied, the loop body never runs, so
                        // the piece is written into the entry cell here.
                        if (i == 1)
                            board[buttonNum][0] = playerTurn;
                        
                        // Runs before the sprite exists, so won can already be true while the
                        // piece is still animating.
                        checkWinner(buttonNum, i - 1);

                        // The sprite starts a sixth of the 1DownPointing collider's width away
                        // from the button along x, and at the destination's z of -1.5.
                        startPosition = new Vector3(startX - GameObject.Find("1DownPointing").GetComponent<BoxCollider>().size.x / 6, startY, -1.5f);
                        playerMovingFlag = true;
                        drawPlayer();
                    }

                }
                else if (buttonTapped.tag == "lp")
                {
                    // lp is the mirror of rp. It enters at second index 5 and slides toward 0.
                    if (board[buttonNum][5] == 0)
                    {
                        x = GameObject.Find("5DownPointing").transform.position.x;

                        int i = 4;
                        // Trace: a row [2,0,0,0,0,0] stops with i=0 and the piece at index 1, so
                        // checkWinner gets (buttonNum, 1).
                        for (; i > -1 && board[buttonNum][i] == 0; i--)
                        {
                            x = GameObject.Find(i + "DownPointing").transform.position.x;
                            board[buttonNum][i] = playerTurn;
                            board[buttonNum][i + 1] = 0;
                        }

                        if (i == 4)
                            board[buttonNum][5] = playerTurn;
                        
                        checkWinner(buttonNum, i + 1);

                        startPosition = new Vector3(startX + GameObject.Find("1DownPointing").GetComponent<BoxCollider>().size.x / 6, startY, -1.5f);
                        playerMovingFlag = true;
                        drawPlayer();
                    }
                    
                }
                else if (buttonTapped.tag == "up")
                {
                    // up enters at first index 6 and slides toward 0 along second index buttonNum.
                    if (board[6][buttonNum] == 0)
                    {
                        //gets players to the designated location
                        y = GameObject.Find("6LeftPointing").transform.position.y;

                        // Trace: with board[2][buttonNum] occupied the walk stops at i=2 and the
                        // piece sits at 3, so checkWinner gets (3, buttonNum).
                        int i = 5;
                        //makes it so you can go as far as you can
                        for (; i > -1 && board[i][buttonNum] == 0; i--)
                        {
                            //keeps track of y so that you go to the standard location on the screen of the designated point
                            y = GameObject.Find(i + "LeftPointing").transform.position.y;
                            //keeps track of who's occupying the space
                            board[i][buttonNum] = playerTurn;
                            //keeps track of who's occupying the space
                            board[i + 1][buttonNum] = 0;
                        }
                        //if the player doesn't go anywhere then they stay at their current location
                        if (i == 5)
                            board[6][buttonNum] = playerTurn;

                        //check to see if you're sequence is completed
                        checkWinner(i + 1, buttonNum);

                        //sets player direction
                        startPosition = new Vector3(startX, startY - GameObject.Find("1UpPointing").GetComponent<BoxCollider>().size.y / 6, -1.5f);

                        //allows the player to see the move the player is making
                        playerMovingFlag = true;

                        //creates a new ball that is the player that's making the move
                        drawPlayer();
                    }
                    
                }
                else if (buttonTapped.tag == "dp")
                {
                    // dp enters at first index 0 and slides toward 6.
                    if (board[0][buttonNum] == 0)
                    {
                        y = GameObject.Find("0LeftPointing").transform.position.y;

                        int i = 1;
                        // On an empty column the walk ends with i=7, leaving the piece at first
                        // index 6.
                        for (; i < 7 && board[i][buttonNum] == 0; i++)
                        {
                            y = GameObject.Find(i + "LeftPointing").transform.position.y;
                            board[i][buttonNum] = playerTurn;
                            board[i - 1][buttonNum] = 0;
                        }

                        if (i == 1)
                            board[0][buttonNum] = playerTurn;
                        
                        checkWinner(i - 1, buttonNum);

                        startPosition = new Vector3(startX, startY + GameObject.Find("1UpPointing").GetComponent<BoxCollider>().size.y / 6, -1.5f);
                        playerMovingFlag = true;
                        drawPlayer();
                    }
                }
            }

            // Checked outside the won test, so Back works both during a game and after it ends.
            if (buttonTapped.name == "Back")
            {
                SceneManager.LoadScene("HomeScreen");
            }
        }

        return new Vector3(x, y, -1.5f);

    }

    //gives the game spin
    void rotatePlayer()
    {
        // Random.Range with ints excludes the maximum, so each frame turns the piece by 20 to 39
        // degrees about z, in the direction playerSpin chose.
        Vector3 spinAmount = player.transform.rotation.eulerAngles;
        if (playerSpin == 0)
        {
            spinAmount.z += Random.Range(20, 40);
        }
        else
        {
            spinAmount.z -= Random.Range(20, 40);
        }
        // Only the z angle is kept, so any x or y rotation is reset to 0.
        player.transform.rotation = Quaternion.Euler(0, 0, spinAmount.z);
    }

    //draws the player
    void drawPlayer()
    {
        // Every move makes a new sprite object parented to this one, so placed pieces remain as
        // separate objects. player points to the newest one, which is the one Update moves.
        if (playerTurn == 1)
        {
            player = new GameObject();
            player.AddComponent<SpriteRenderer>();
            player.GetComponent<SpriteRenderer>().sprite = GameObject.Find("Player1").GetComponent<SpriteRenderer>().sprite;

            player.transform.parent = gameObject.transform;
            player.transform.localScale = new Vector3(0.155f, 0.155f, 1);
            player.transform.position = startPosition;

            playerSpin = Random.Range(0, 2);
        }
        else if (playerTurn == 2)
        {
            player = new GameObject();
            player.AddComponent<SpriteRenderer>();
            player.GetComponent<SpriteRenderer>().sprite = GameObject.Find("Player2").GetComponent<SpriteRenderer>().sprite;

            player.transform.parent = gameObject.transform;
            player.transform.localScale = new Vector3(0.155f, 0.155f, 1);
            player.transform.position = startPosition;

            playerSpin = Random.Range(0, 2);
        }
        
    }

    //checks all directions to double check to see who won
    void checkWinner(int y, int x)
    {
        //spot where a lot of bugs are to do left and right
        if (won == false)
            won = checkWinnerLR(y, x);

        // Each later check runs only while won is still false, so the first direction that reports
        // a line ends the sequence. y is the first board index and x the second, as checkTouch
        // passes them.
        if (won == false)
            won = checkWinnerUD(y, x);

        if (won == false)
            won = checkWinnerNegativeSlope(y, x);

        if (won == false)
            won = checkWinnerPositiveSlope(y, x);

        // tie is true only when no line was found and every edge cell is full. After a line it
        // keeps its previous value.
        if (won == false)
            won = tie = checkForTie();

        // Tells Update to play the fireworks and open the alert once the piece lands.
        showWinner = won;
    }

    bool checkWinnerLR(int y, int x)
    {
        // Counts playerTurn's pieces on row y through x. It first walks toward index 5, then
        // restarts at x and walks toward 0, with at most five passes. Trace with x=2, cells 0-3
        // the player's and cell 4 not: the forward walk counts cells 2 and 3, meets cell 4, takes
        // one back and restarts. The backward walk counts 2, 1 and 0, ending at 4 and returning
        // true.
        int numInARow = 0;
        int i = x;
        int lorr = 0;
        // The increment part runs after every pass, including after continue. The numInARow-- at a
        // turn therefore cancels the second count of cell x when the walk restarts there.
        for (int j = 0; i >= 0 && i <= 5 && board[y][i] == playerTurn && j <= 4; numInARow++, j++)
        {
            if (lorr == 0)
            {
                i++;
            }
            else if (lorr == 1)
            {
                i--;
            }

            //fixed glitch where you could make a move on the border of the game that would cause an overflow
            //issue, so this makes it so that if there is an overflow and you go in the other direction, then
            //you are able to continue going continue to the next value and your turn isn't switched
            if (lorr == 0)
                if ((i <= -1 || i >= 6) && j <= 4 && lorr == 0)
                {
                    // continue skips the board read below, which would index past the row while i
                    // is 6.
                    numInARow--;
                    i = x;
                    lorr = 1;
                    continue;
                }

            if (lorr == 0 && board[y][i] != playerTurn && j <= 4)
            {
                //didn't take the one away bc j will be too large
                numInARow--;
                i = x;
                lorr = 1;
            }
        }
        return numInARow == 4;
    }

    //basically same thing as left and right
    bool checkWinnerUD(int y, int x)
    {
        // The same walk as checkWinnerLR, along second index x, over first indices toward 6 and
        // then back toward 0, with 7 as the out-of-range bound.
        int numInARow = 0;
        int i = y;
        int lorr = 0;
        for (int j = 0; i >= 0 && i <= 6 && board[i][x] == playerTurn && j <= 4; numInARow++, j++)
        {
            if (lorr == 0)
            {
                i++;
            }
            else if (lorr == 1)
            {
                i--;
            }

            if (lorr == 0)
                if ((i <= -1 || i >= 7) && j <= 4 && lorr == 0)
                {
                    // The continue skips the board read with i equal to 7, as in the row check.
                    numInARow--;
                    i = y;
                    lorr = 1;
                    continue;
                }

            if (lorr == 0 && board[i][x] != playerTurn && j <= 4)
            {
                //didn't take the one away bc j will be too large
                numInARow--;
                i = y;
                lorr = 1;
            }
        }
        return numInARow == 4;
    }

    //code for diagonals, where there is a change in the x and y value as this checks diagonals
    bool checkWinnerNegativeSlope(int y, int x)
    {

        // Walks the diagonal where both indices rise together, then walks back from (y, x) where
        // both fall. Either index leaving its range turns the walk, and any other colour does the
        // same.
        int numInARow = 0;
        int i = y;
        int j = x;
        int lorr = 0;
        for (int k = 0; j >= 0 && j <= 5 && i >= 0 && i <= 6 && board[i][j] == playerTurn && k <= 4; numInARow++, k++)
        {
            if (lorr == 0)
            {
                i++;
                j++;
            }
            else if (lorr == 1)
            {
                i--;
                j--;
            }

            if (lorr == 0)
                if ((j <= -1 || j >= 6 || i <= -1 || i >= 7) && k <= 4 && lorr == 0)
                {
                    numInARow--;
                    i = y;
                    j = x;
                    lorr = 1;
                    continue;
                }

            if (lorr == 0 && board[i][j] != playerTurn && k <= 4)
            {
                //didn't take the one away bc j will be too large
                numInARow--;
                i = y;
                j = x;
                lorr = 1;
            }
        }

        return numInARow == 4;
    }

    //continues to check diagonals
    bool checkWinnerPositiveSlope(int y, int x)
    {
        // Walks the diagonal where the first index falls as the second rises, then the reverse,
        // with the same turn and counting rules as the other checks.
        int numInARow = 0;
        int i = y;
        int j = x;
        int lorr = 0;
        for (int k = 0; j >= 0 && j <= 5 && i >= 0 && i <= 6 && board[i][j] == playerTurn && k <= 4; numInARow++, k++)
        {
            if (lorr == 0)
            {
                i--;
                j++;
            }
            else if (lorr == 1)
            {
                i++;
                j--;
            }

            if (lorr == 0)
                if ((j <= -1 || j >= 6 || i <= -1 || i >= 7) && k <= 4 && lorr == 0)
                {
                    numInARow--;
                    i = y;
                    j = x;
                    lorr = 1;
                    continue;
                }

            if (lorr == 0 && board[i][j] != playerTurn && k <= 4)
            {
                //didn't take the one away bc j will be too large
                numInARow--;
                i = y;
                j = x;
                lorr = 1;
            }
        }
        return numInARow == 4;
    }

    //gilly functions
    bool checkBall(int num)
    {
        // Maps a button code to its entry cell and reports whether that cell is empty. 0-9 is
        // board[0][n], 10-19 is board[6][n-10], 20-29 is board[n-20][0] and 30 and above is
        // board[n-30][5]. For example, 23 checks board[3][0]. These match the entry cells in
        // checkTouch's dp, up, rp and lp branches.
        if (num < 10)
        {
            return board[0][num] == 0;
        }
        else if (num < 20)
        {
            num -= 10;
            return board[6][num] == 0;
        }
        else if (num < 30)
        {
            num -= 20;
            return board[num][0] == 0;
        }
        else
        {
            num -= 30;
            return board[num][5] == 0;
        }
    }

    //converts Gilly button location to board location
    string convertFromGillyButton(int pos)
    {
        // Builds the scene name of the button for a code, using the same sides as checkBall. For
        // example, 34 gives 4LeftPointing and 12 gives 2UpPointing. checkTouch reads the leading
        // digit back as the index.
        string buttonName;
        if (pos < 10)
        {
            buttonName = pos.ToString() + "DownPointing";
        }
        else if (pos < 20)
        {
            pos -= 10;
            buttonName = pos.ToString() + "UpPointing";
        }
        else if (pos < 30)
        {
            pos -= 20;
            buttonName = pos.ToString() + "RightPointing";
        }
        else
        {
            pos -= 30;
            buttonName = pos.ToString() + "LeftPointing";
        }
        return buttonName;
    }

    //this checks for a tie
    int checkTie()
    {
        // Returns 1 as soon as one of the checked edge cells is empty, and -1 when none is.
        for (int i = 0; i < 7; i++)
        {
            if (board[i][0] == 0 || board[i][5] == 0)
            {
                return 1;
            }
        }
        for (int j = 0; j < 6; j++)
        {
            if (board[0][j] == 0 || board[6][0] == 0)
            {
                //can't end game immediately because you need to check all other possibilities and i couldn't figure out how to go back to update function
                return 1;
            }
        }
        return -1;
    }
    
    //this is mostly so that the game is as efficient as possible
    void destroyPossibleMoves()
    {
        // Empties every candidate list so the next scan starts fresh. buttonNumArray is kept. This
        // runs only when win, block or tryToDoSomething returns a move, so a turn that ends in
        // goRandom carries its leftover entries into the next turn's scan.
        winningMoves.Clear();
        winningMoves2.Clear();
        blockingMoves.Clear();
        blockingMoves2.Clear();
        smartMoves.Clear();
        smartMoves2.Clear();
        oneMove.Clear();
        expertMoves.Clear();
        betterMoves.Clear();
        oneMove2.Clear();
        oneMove3.Clear();
    }

    int goAI()
    {
        //where the calculations are stored based on my algorithm
        int ranNum = Random.Range(0, 7);

        //for hard where the computer has to go second, so you have to keep track of having gone and switch as appropriate
        //this makes sure the catching optimally is only done after the first move
        if (secondMove == 1)
        {
            // secondMove is set to 2 only in mode 0, before the first call. That call lowers it to
            // 1. The next call lowers it to 0 and fixes ranNum at 1, so on the computer's second
            // turn the winningMoves2 pick is preferred.
            Debug.Log("secondmove=1");
            secondMove = 0;
            ranNum = 1;
        }
        else if (secondMove > 1)
        {
            Debug.Log("secondmove=2");
            secondMove = 1;
        }

        // win and block scan every cell and fill all the candidate lists as they go. If neither
        // returns a move, those lists stay filled for the draws below.
        int goThere = win();
        if (goThere != -1)
        {
            return goThere;
        }

        goThere = block();
        if (goThere != -1)
        {
            return goThere;
        }

        // Modes 0 and 3 try the open window ends in smartMoves. Modes 0, 2 and 3 then try
        // smartMoves2, which holds the same for player 1's windows.
        if (mode == 3 || mode == 0)
        {
            goThere = tryToDoSomething(smartMoves);
            if (goThere != -1)
            {
                return goThere;
            }
        }


        if (mode == 3 || mode == 2 || mode == 0)
        {
            goThere = tryToDoSomething(smartMoves2);
            if (goThere != -1)
            {
                return goThere;
            }
        }

        // Mode 0 only: after expertMoves, betterMoves supplies codes that appear more than once
        // among the two-piece gaps.
        if (mode == 0)
        {
            goThere = tryToDoSomething(expertMoves);
            if (goThere != -1)
            {
                return goThere;
            }
            goThere = tryToDoSomething(betterMoves);
            if (goThere != -1)
            {
                return goThere;
            }
        }

        // Both draws run before either is used. A successful draw calls destroyPossibleMoves, so
        // if winningMoves2 yields a move, the blockingMoves draw sees only what its own
        // helperWin(0, 0, ...) calls add back.
        int goThere2 = tryToDoSomething(winningMoves2);
        int goThere3 = tryToDoSomething(blockingMoves);

        // In modes 0 and 3 with both moves available, ranNum 0-4 takes the winningMoves2 move and
        // 5-6 takes the blockingMoves one, a 5 in 7 against 2 in 7 split. A lone winningMoves2
        // move is always taken. A lone blockingMoves move is taken only on 5-6.
        if (mode == 3 || mode == 0)
        {
            if (ranNum < 5 || goThere3 == -1)
            {
                if (goThere2 != -1)
                {
                    return goThere2;
                }
            }
            else if (ranNum >= 5)
            {
                if (goThere3 != -1)
                {
                    return goThere3;
                }
            }
        }

        // In mode 2, ranNum 0-2 takes the winningMoves2 move and 5-6 takes the blockingMoves one.
        // 3 and 4 take neither and fall through to the later lists.
        if (mode == 2)
        {
            if (ranNum < 3)
            {
                if (goThere2 != -1)
                {
                    return goThere2;
                }
            }
            else if (ranNum >= 5)
            {
                if (goThere3 != -1)
                {
                    return goThere3;
                }
            }
        }

        // Mode 0 only: draws from oneMove3, the empty pairs that extend a computer piece along an
        // open line.
        if (mode == 0)
        {
            Debug.Log("count" + oneMove3.Count);
            int goThere4 = tryToDoSomething(oneMove3);
            Debug.Log("count" + oneMove3.Count);

            if (goThere4 != -1)
            {
                Debug.Log("oneMove3 attempt");
                return goThere4;
            }
        }

        // Every mode ends with oneMove and then goRandom. Modes other than 0, 2 and 3 reach this
        // point straight after block, apart from the two draws above.
        int goThere5 = tryToDoSomething(oneMove);
        if (goThere5 != -1)
        {
            return goThere5;
        }
        return goRandom();
    }

    //so that if the AI can't do anything, it will just pick a random one
    int goRandom()
    {
        // The loop needs an empty entry cell to end. checkWinner sets won once every edge cell is
        // full, and Update then no longer asks the computer to move.
        int arrNum = Random.Range(0, buttonNumArray.Count);
        int num = buttonNumArray[arrNum];
        while (!checkBall(num))
        {
            arrNum = Random.Range(0, buttonNumArray.Count);
            num = buttonNumArray[arrNum];
        }
        return num;
    }

    //check to see if there is a random win
    int win()
    {
        // Tries every cell as the low-index start of a window for player 2. After each cell it
        // checks every gap collected so far, and checkValidPoint returns a button whose slide ends
        // on that code. The first match clears the lists and is returned. Codes of occupied or
        // off-board cells never match a landing cell.
        for (int i = 0; i < 7; i++)
        {
            for (int j = 0; j < 6; j++)
            {
                helperWin(i, j, 2);
                for (int k = 0; k < winningMoves.Count; k++)
                {
                    int num = winningMoves[k];
                    if (checkValidPoint(num) != -1)
                    {
                        destroyPossibleMoves();
                        return checkValidPoint(num);
                    }
                }
            }
        }
        return -1;
    }

    //determines where to go based on my criteria
    int tryToDoSomething(List<int> gilly)
    {
        // Adds the windows that start at cell (0, 0) for both players before drawing. It then
        // draws entries at random and removes from gilly, the caller's list, any entry that no
        // button reaches. The first reachable code becomes a button code and every list is
        // cleared. An empty list returns -1 without clearing anything.
        helperWin(0, 0, 2);
        helperWin(0, 0, 1);

        if (gilly.Count == 0)
        {
            return -1;
        }
        
        int ranNum = Random.Range(0, gilly.Count);
        int rWinLoc = gilly[ranNum];
        while (checkValidPoint(rWinLoc) == -1)
        {
            gilly.RemoveAt(ranNum);
            if (gilly.Count == 0)
                return -1;
            ranNum = Random.Range(0, gilly.Count);
            rWinLoc = gilly[ranNum];
        }
        destroyPossibleMoves();
        return checkValidPoint(rWinLoc);
    }

    //blocking functions
    int block()
    {
        // The same scan as win, but for player 1's three-piece windows. The returned button puts
        // the computer's piece into the gap player 1 needs.
        for (int i = 0; i < 7; i++)
        {
            for (int j = 0; j < 6; j++)
            {
                helperWin(i, j, 1);
                for (int k = 0; k < blockingMoves.Count; k++)
                {
                    int num = blockingMoves[k];
                    if (checkValidPoint(num) != -1)
                    {
                        destroyPossibleMoves();
                        return checkValidPoint(num);
                    }
                }
            }
        }
        return -1;
    }

    //helper functions for the winning/blocking and generation of different criteria for the game
    void helperWin(int x, int y, int ball)
    {
        //to see where null spaces are
        int numInARow = 0;
        // Examines four-cell windows starting at (x, y) along the first index, the second index
        // and both diagonals. It counts ball's pieces and the other player's. The startX and
        // startY bounds skip windows that would leave the board. ball 2 fills the computer's lists
        // and ball 1 the blocking lists, and both add a lone piece's neighbours to oneMove. Every
        // call ends by adding repeats to betterMoves and oneMove2 and pruning lists against
        // blockingMoves.
        int numOpp = 0;

        int startX = x;
        int startY = y;
        //getting the top and bottom
        if (ball == 2)
        {

            //checks same x direction
            if (startX <= 3)
            {
                // Covers the window board[x..x+3][y]. For example, x=2 covers first indices 2 to
                // 5.
                for (int j = 0; j < 4; j++)
                {
                    if (board[startX][startY] == ball)
                        numInARow++;
                    else if (board[startX][startY] == 1)
                        numOpp++;
                    startX += 1;
                }

                // With two of ball's pieces and two empty cells, both empty cells are listed.
                // Trace with window [2,0,2,0] from x=1 and y=4: the first walk stops at first
                // index 2, giving 24. It then steps past that cell, skips the piece at 3, stops at
                // 4 and gives 44.
                if (numInARow == 2 && numOpp == 0)
                {
                    startX = x;

                    while (board[startX][startY] == ball)
                    {
                        startX++;
                    }

                    winningMoves2.Add((startX) * 10 + y);
                    startX++;

                    while (board[startX][startY] == ball)
                    {
                        startX++;
                    }

                    winningMoves2.Add((startX) * 10 + y);

                    startX = x;
                    // When both ends of the window are empty, each end also becomes a smartMoves
                    // code unless it lies on the border, at first index 0 or 6.
                    if (board[startX][startY] == 0 && board[startX + 3][startY] == 0)
                    {
                        if (startX != 0)
                            smartMoves.Add((startX) * 10 + y);
                        if (startX != 3)
                            smartMoves.Add((startX + 3) * 10 + y);
                    }

                }
                //because you have to keep the moves the same when blocking, this fixes that problem
                else if (numInARow == 1 && numOpp == 0)
                {
                    // A single piece with no opponent lists its four orthogonal neighbours. Codes
                    // that fall off the board never equal a landing cell, so checkValidPoint
                    // discards them.
                    startX = x;
                    while (board[startX][startY] != ball)
                    {
                        startX++;
                    }
                    oneMove.Add((startX) * 10 + startY + 1);
                    oneMove.Add((startX) * 10 + startY - 1);
                    oneMove.Add((startX + 1) * 10 + y);
                    oneMove.Add((startX - 1) * 10 + y);
                }
                else if (numInARow == 3)
                {
                    // With three pieces, the gap is the first cell that is not ball's. If that
                    // cell holds the other player, no slide can land on it, so the code is never
                    // picked.
                    startX = x;
                    while (board[startX][startY] == ball)
                    {
                        startX++;
                    }
                    winningMoves.Add((startX) * 10 + y);
                }
            }

            //checks same y direction
            numOpp = 0;
            startX = x;
            startY = y;
            numInARow = 0;
            // Covers the window board[x][y..y+3], which needs y to be 2 or less so that y+3 stays
            // within 0-5.
            if (startY <= 2)
            {
                for (int j = 0; j < 4; j++)
                {
                    if (board[startX][startY] == ball)
                        numInARow++;
                    else if (board[startX][startY] == 1)
                        numOpp++;
                    startY += 1;
                }
                if (numInARow == 3)
                {
                    startY = y;
                    while (board[startX][startY] == ball)
                    {
                        startY++;
                    }
                    winningMoves.Add((startX) * 10 + startY);
                }
                else if (numInARow == 1 && numOpp == 0)
                {
                    startY = y;
                    while (board[startX][startY] != ball)
                    {
                        startY++;
                    }
                    oneMove.Add((startX) * 10 + startY + 1);
                    oneMove.Add((startX) * 10 + startY - 1);
                    oneMove.Add((startX + 1) * 10 + y);
                    oneMove.Add((startX - 1) * 10 + y);
                }
                else if (numInARow == 2 && numOpp == 0)
                {
                    startY = y;
                    while (board[startX][startY] == ball)
                    {
                        startY++;
                    }
                    winningMoves2.Add((startX) * 10 + startY);

                    startY++;

                    while (board[startX][startY] == ball)
                    {
                        startY++;
                    }
                    winningMoves2.Add((startX) * 10 + startY);

                    startY = y;
                    // Here the border ends are second index 0 and 5, which is why y of 0 or 2
                    // suppresses one end.
                    if (board[startX][startY] == 0 && board[startX][startY + 3] == 0)
                    {
                        if (startY != 0)
                            smartMoves.Add(startX * 10 + y);
                        if (startY != 2)
                            smartMoves.Add(startX * 10 + y + 3);
                    }
                }
            }
            //diagonals going down
            numOpp = 0;
            startX = x;
            startY = y;
            numInARow = 0;
            // The diagonal where both indices rise together. It records only the three-piece gap
            // and the two-piece gaps, with no smartMoves or oneMove entries.
            if (startX <= 3 && startY <= 2)
            {
                for (int j = 0; j < 4; j++)
                {
                    if (board[startX][startY] == ball)
                        numInARow++;
                    else if (board[startX][startY] == 1)
                        numOpp++;
                    startY += 1;
                    startX += 1;
                }
                if (numInARow == 3)
                {
                    startY = y;
                    startX = x;
                    while (board[startX][startY] == ball)
                    {
                        startY++;
                        startX++;
                    }
                    winningMoves.Add((startX) * 10 + startY);
                }
                else if (numInARow == 2 && numOpp == 0)
                {
                    startY = y;
                    startX = x;
                    while (board[startX][startY] == ball)
                    {
                        startY++;
                        startX++;
                    }
                    winningMoves2.Add((startX) * 10 + startY);

                    startY++;
                    startX++;

                    while (board[startX][startY] == ball)
                    {
                        startY++;
                        startX++;
                    }
                    winningMoves2.Add((startX) * 10 + startY);
                }
            }
            //diag upwards
            numOpp = 0;
            startX = x;
            startY = y;
            numInARow = 0;
            // The diagonal where the first index falls as the second rises. x must be at least 3
            // so that x-3 stays on the board.
            if (startX >= 3 && startY <= 2)
            {
                for (int j = 0; j < 4; j++)
                {
                    if (board[startX][startY] == ball)
                        numInARow++;
                    else if (board[startX][startY] == 1)
                        numOpp++;
                    startY += 1;
                    startX -= 1;
                }
                if (numInARow == 3)
                {
                    startY = y;
                    startX = x;
                    while (board[startX][startY] == ball)
                    {
                        startY++;
                        startX--;
                    }
                    winningMoves.Add((startX) * 10 + startY);
                }
                if (numInARow == 2 && numOpp == 0)
                {
                    startY = y;
                    startX = x;
                    while (board[startX][startY] == ball)
                    {
                        startY++;
                        startX--;
                    }
                    winningMoves2.Add((startX) * 10 + startY);

                    startY++;
                    startX--;

                    while (board[startX][startY] == ball)
                    {
                        startY++;
                        startX--;
                    }
                    winningMoves2.Add((startX) * 10 + startY);
                }
            }
            
            //this is so that the user's moves all line up, and you don't have a lot of one offs at the end of the game
            numOpp = 0;
            startX = x;
            startY = y;
            numInARow = 0;

            // When (x, y) holds the computer's piece, the next two cells along the first index are
            // listed if both are empty. The walk goes toward 0 when x is 3 or more and toward 6
            // otherwise. Trace with x=5 and y=1: if board[4][1] and board[3][1] are empty,
            // teststart reaches 3 or lower, which is at most 5-3, so 41 and 31 are added.
            if (board[startX][startY] == ball)
            {
                if (startX >= 3)
                {
                    Debug.Log("oneMoveAdd2");
                    int teststart = startX-1;
                    for (; board[teststart][startY] == 0 && teststart > 0; teststart--) { }
                    //so that there aren't stragglers in this line, which makes it so that you don't waste these moves when you could take them elsewhere
                    if (teststart <= startX - 3)
                    {
                        Debug.Log("oneMoveAdd");
                        oneMove3.Add((startX - 1) * 10 + startY);
                        oneMove3.Add((startX - 2) * 10 + startY);
                    }
                }
                else if (startX <= 3)
                {
                    int teststart = startX + 1; 
                    for (; board[teststart][startY] == 0 && teststart < 6; teststart++) { }

                    if (teststart >= startX + 3)
                    {
                        oneMove3.Add((startX + 1) * 10 + startY);
                        oneMove3.Add((startX + 2) * 10 + startY);
                    }
                }

                // The same rule along the second index: toward 0 when y is 3 or more, otherwise
                // toward 5, which is the upper limit of that walk.
                if (startY >= 3)
                {
                    int teststart = startY - 1;
                    for (; board[startX][teststart] == 0 && teststart > 0; teststart--) { }
                    {
                        //so that there aren't stragglers in this line, which makes it so that you don't waste these moves when you could take them elsewhere
                        if (teststart <= startY - 3)
                        {
                            oneMove3.Add((startX) * 10 + startY - 1);
                            oneMove3.Add((startX) * 10 + startY - 2);
                        }
                    }
                }
                else if (startY <= 2)
                {
                    int teststart = startY + 1;
                    for (; board[startX][teststart] == 0 && teststart < 5; teststart++) { }

                    if (teststart >= startY + 3)
                    {
                        oneMove3.Add(startX * 10 + startY + 1);
                        oneMove3.Add(startX * 10 + startY + 2);
                    }
                }
            }
            
            numOpp = 0;
            startX = x;
            startY = y;
            numInARow = 0;
        }
        //dealing with blocking moves
        else if (ball == 1){

            // Mirrors the ball 2 branch for player 1, treating 2 as the opponent. It fills
            // blockingMoves, blockingMoves2 and smartMoves2, and adds lone-piece neighbours to the
            // same oneMove list. There is no oneMove3 step here.
            numOpp = 0;
            startX = x;
            startY = y;
            numInARow = 0;
            //getting the top and bottom
            if (startX <= 3)
            {
                for (int j = 0; j < 4; j++)
                {
                    if (board[startX][startY] == ball)
                        numInARow++;
                    else if (board[startX][startY] == 2)
                        numOpp++;
                    startX += 1;
                }

                if (numInARow == 2 && numOpp == 0)
                {
                    startX = x;

                    while (board[startX][startY] == ball)
                    {
                        startX++;
                    }

                    blockingMoves2.Add((startX) * 10 + y);
                    startX++;

                    while (board[startX][startY] == ball)
                    {
                        startX++;
                    }

                    blockingMoves2.Add((startX) * 10 + y);

                    startX = x;
                    if (board[startX][startY] == 0 && board[startX + 3][startY] == 0)
                    {
                        startX = x;
                        if (startX != 0)
                            smartMoves2.Add((startX) * 10 + y);
                        if (startX != 3)
                            smartMoves2.Add((startX + 3) * 10 + y);
                    }
                }
                else if (numInARow == 1 && numOpp == 0)
                {
                    startX = x;
                    while (board[startX][startY] != ball)
                    {
                        startX++;
                    }
                    oneMove.Add((startX + 1) * 10 + y);
                    oneMove.Add((startX - 1) * 10 + y);
                    oneMove.Add((startX) * 10 + startY + 1);
                    oneMove.Add((startX) * 10 + startY - 1);
                }
                else if (numInARow == 3)
                {
                    startX = x;
                    while (board[startX][startY] == ball)
                    {
                        startX++;
                    }
                    blockingMoves.Add((startX) * 10 + y);
                }
            }

            //checks same y direction
            numOpp = 0;
            startX = x;
            startY = y;
            numInARow = 0;
            if (startY <= 2)
            {
                for (int j = 0; j < 4; j++)
                {
                    if (board[startX][startY] == ball)
                        numInARow++;
                    else if (board[startX][startY] == 2)
                        numOpp++;
                    startY += 1;
                }
                if (numInARow == 3)
                {
                    startY = y;
                    while (board[startX][startY] == ball)
                    {
                        startY++;
                    }
                    blockingMoves.Add((startX) * 10 + startY);
                }
                else if (numInARow == 1 && numOpp == 0)
                {
                    startY = y;
                    while (board[startX][startY] != ball)
                    {
                        startY++;
                    }
                    oneMove.Add((startX) * 10 + startY + 1);
                    oneMove.Add((startX) * 10 + startY - 1);
                    oneMove.Add((startX + 1) * 10 + startY);
                    oneMove.Add((startX - 1) * 10 + startY);
                }
                else if (numInARow == 2 && numOpp == 0)
                {
                    startY = y;
                    while (board[startX][startY] == ball)
                    {
                        startY++;
                    }
                    blockingMoves2.Add((startX) * 10 + startY);

                    startY++;

                    while (board[startX][startY] == ball)
                    {
                        startY++;
                    }
                    blockingMoves2.Add((startX) * 10 + startY);

                    startY = y;
                    if (board[startX][startY] == 0 && board[startX][startY + 3] == 0)
                    {
                        startY = y;
                        if (startY != 0)
                            smartMoves2.Add(startX * 10 + y);
                        if (startY != 2)
                            smartMoves2.Add(startX * 10 + y + 3);
                    }
                }
            }
            //diagonals going down
            numOpp = 0;
            startX = x;
            startY = y;
            numInARow = 0;
            if (startX <= 3 && startY <= 2)
            {
                for (int j = 0; j < 4; j++)
                {
                    if (board[startX][startY] == ball)
                        numInARow++;
                    else if (board[startX][startY] == 2)
                        numOpp++;
                    startY += 1;
                    startX += 1;
                }
                if (numInARow == 3)
                {
                    startY = y;
                    startX = x;
                    while (board[startX][startY] == ball)
                    {
                        startY++;
                        startX++;
                    }
                    blockingMoves.Add((startX) * 10 + startY);
                }
                else if (numInARow == 2 && numOpp == 0)
                {
                    startY = y;
                    startX = x;
                    while (board[startX][startY] == ball)
                    {
                        startY++;
                        startX++;
                    }
                    blockingMoves2.Add((startX) * 10 + startY);

                    startY++;
                    startX++;

                    while (board[startX][startY] == ball)
                    {
                        startY++;
                        startX++;
                    }
                    blockingMoves2.Add((startX) * 10 + startY);
                }
            }
            //diag upwards
            numOpp = 0;
            startX = x;
            startY = y;
            numInARow = 0;
            if (startX >= 3 && startY <= 2)
            {
                for (int j = 0; j < 4; j++)
                {
                    if (board[startX][startY] == ball)
                        numInARow++;
                    else if (board[startX][startY] == 2)
                        numOpp++;
                    startY += 1;
                    startX -= 1;
                }
                if (numInARow == 3)
                {
                    startY = y;
                    startX = x;
                    while (board[startX][startY] == ball)
                    {
                        startY++;
                        startX--;
                    }
                    blockingMoves.Add((startX) * 10 + startY);
                }
                if (numInARow == 2 && numOpp == 0)
                {
                    startY = y;
                    startX = x;
                    while (board[startX][startY] == ball)
                    {
                        startY++;
                        startX--;
                    }
                    blockingMoves2.Add((startX) * 10 + startY);

                    startY++;
                    startX--;

                    while (board[startX][startY] == ball)
                    {
                        startY++;
                        startX--;
                    }
                    blockingMoves2.Add((startX) * 10 + startY);
                }
            }
            numOpp = 0;
            startX = x;
            startY = y;
            numInARow = 0;
        }

        // The same list is passed twice to find repeated codes. Because the lists grow across
        // calls, betterMoves and oneMove2 gain the same repeats again on every helperWin call
        // until destroyPossibleMoves runs.
        createBetterMoves(winningMoves2, winningMoves2, betterMoves);
        createBetterMoves(blockingMoves2, blockingMoves2, betterMoves);
        createBetterMoves(oneMove, oneMove, oneMove2);

        // winningMoves and blockingMoves themselves are not pruned. Every other list loses codes
        // that sit next to a player-1 gap.
        preventMoves(winningMoves2);
        preventMoves(blockingMoves2);
        preventMoves(smartMoves);
        preventMoves(smartMoves2);
        preventMoves(expertMoves);
        preventMoves(oneMove);
        preventMoves(betterMoves);
        preventMoves(oneMove2);
        preventMoves(oneMove3);
    }

    //takes two 1 x n or x 1 lists, and comes up with the intersections of these two lists
    void createBetterMoves(List<int> a, List<int> b, List<int> newArray)
    {
        // Adds a value once for each pair of equal entries, comparing each entry only with later
        // ones. With the same list as a and b, [12, 34, 12] adds 12 once and [12, 12, 12] adds it
        // three times.
        if (a.Count > 0)
        {
            for (int i = 0; i < a.Count; i++)
            {
                int thisNum = a[i];

                for (int j = i + 1; j < b.Count; j++)
                {
                    if (thisNum == b[j])
                    {
                        newArray.Add(a[j]);
                    }
                }
            }
        }
    }

    //prevents a move because of negative consequences that can be made 
    void preventMoves(List<int> gilly)
    {
        // Removes from gilly every code directly beside a player-1 gap in blockingMoves. ±1
        // changes the second index and ±10 the first, so gap 24 removes 23, 25, 14 and 34. The j--
        // after RemoveAt keeps the entry that shifts into slot j from being skipped.
        for (int i = 0; i < blockingMoves.Count; i++)
        {
            int numBlock = blockingMoves[i];

            for (int j = 0; j < gilly.Count; j++)
            {
                if ((numBlock + 1) == gilly[j])
                {
                    gilly.RemoveAt(j);
                    j--;
                    continue;
                }
                else if ((numBlock - 1) == gilly[j])
                {
                    gilly.RemoveAt(j);
                    j--;
                    continue;
                }
                else if ((numBlock + 10) == gilly[j])
                {
                    gilly.RemoveAt(j);
                    j--;
                    continue;
                }
                else if ((numBlock - 10) == gilly[j])
                {
                    gilly.RemoveAt(j);
                    j--;
                    continue;
                }
            }
        }
    }

    //if you were to add a ball where the program is thinking of, it would change the value of what the AI did, 
    //so this makes it so that the right location gets you into
    int fakeAddBall(int direction)
    {
        // Returns the code of the cell where a piece entering by this button would stop, using
        // checkTouch's slide rules without changing the board. For example, code 2 on an empty
        // column gives 62. Code 23, on row 3 with board[3][3] taken, stops at second index 2 and
        // gives 32. The entry cell itself is not tested here, because checkValidPoint calls
        // checkBall first.
        if(direction < 10)
        {
            int count = 0;
            for(; count<6 && board[count+1][direction]==0; count++) { }
            return count * 10 + direction;
        }
        else if (direction < 20)
        {
            direction -= 10;
            int count = 6;
            for (; count > 0 && board[count - 1][direction] == 0; count--) { }
            return count * 10 + direction;
        }
        else if (direction < 30)
        {
            direction -= 20;
            int count = 0;
            for (; count < 5 && board[direction][count+1] == 0; count++) { }
            return direction * 10 + count;
        }
        else
        {
            direction -= 30;
            int count = 5;
            for (; count > 0 && board[direction][count-1] == 0; count--) { }
            return direction * 10 + count;
        }
    }

    
    //just some quick fixes with catching errors that we didn't see and blocking the final moves
    int checkValidPoint(int num)
    {
        // Works backward from a cell code to a button code. It returns the first button in
        // buttonNumArray, which is in ascending order, whose entry cell is empty and whose slide
        // ends on num, or -1 when no button does. When several buttons reach the same cell, the
        // lowest code wins.
        for (int i = 0; i < buttonNumArray.Count; i++)
        {
            int buttonNum = buttonNumArray[i];
            if(checkBall(buttonNum))
               if(fakeAddBall(buttonNum) == num)
                    return buttonNum;
        }

        return -1;
    }
}
