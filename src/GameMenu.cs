using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using ChartboostSDK;

public class GameMenu : MonoBehaviour
{

    //Holds the game objects with the pause menu, game screen etc
    public GameObject PauseMenu;
    public GameObject GameScreen;
    public GameObject startScreen;
    public GameObject FlyOverScreen;
    public GameObject scoreBoard;
    public GameObject inTheHole;

    //Stops the aimcamera from editing, handling menu events correctly with animations
    public AimCamera aimCamera;
    public Text StrokesText;

    public Scorecard scorecard;

    //Loads the Admob ad manager for this script
    public AdsManager adsManager;

    //Stores the audio source and turns the music on / off
    public AudioSource music;

    //Stops the user from clicking the buttons
    public Button btnPause;
    public Button btnVideo;
    public Button btnShoot;

    void Start()
    {


    }


    private void Update()
    {

        //Stops the game by pressing the spacebar on the PC
        if (Input.GetKeyDown(KeyCode.Space))
        {

            Btn_Pause();
        }
    }

    //Stops the start screen and prompts the fly over screen to show the level
    public void Btn_play()
    {

        startScreen.SetActive(false);
        GameScreen.SetActive(false);
        FlyOverScreen.SetActive(true);

    }

    //Reenables the game screen after the fly over screen has ended!
    public void Btn_stopFlyover()
    {

        GameScreen.SetActive(true);
        FlyOverScreen.SetActive(false);
        aimCamera.switchToAimCamera();


    }

    //Mutes / unmutes the music on the level
    public void Btn_audio()
    {


        music.mute = !music.mute;

    }

    //Stops the clock of the game and prompts the pause menu.
    public void Btn_Pause()
    {

        PauseMenu.SetActive(true);
        // A time scale of 0 stops physics and WaitForSeconds coroutines until a button sets it
        // back to 1.
        Time.timeScale = 0;

        //Stops the user from using any buttons while paused
        btnPause.interactable = false;
        btnVideo.interactable = false;
        btnShoot.interactable = false;


    }

    /*Handler function for the optional maximum stroke functionality
     destroys the ball, sets the max stroke as 10 and prompts continuation of
     the game scorecard*/
    public void Btn_takeMax()
    {

        //Resumes the time of the game and prompts the scorecard message.
        Time.timeScale = 1;
        scorecard.InTheHoleText.text = " Take Max Strokes";
        // The displayed count is fixed at 10, the maximum strokes for a hole.
        StrokesText.text = "10";
        scorecard.takeMaxStrokes();
        inTheHole.SetActive(true);
        PauseMenu.SetActive(false);

        // Handles the close of the messages, and starts the play session.
        StartCoroutine(showScoreBoard());

    }

    /*Hander function for achieving max score! Does a check if they have taken
     a max stroke on the hole. Handles the messaging of if the taken max 
     strokes of if it was based on actual play.*/
    public void maxStrokesTaken()
    {

        //Tells the user they have taken max strokes or, taken max strokes by own volition for the optional video ad
        scorecard.InTheHoleText.text = " Max Strokes Taken";
        StrokesText.text = "10";
        inTheHole.SetActive(true);

        //Starts the results and showscoreboard for the player.
        StartCoroutine(showScoreBoard());
    }


    /*Hanlder function for when the scoreboard is shown, stops the clock
     and moves all the scorecard functions in */

    public IEnumerator showScoreBoard()
    {

        //Wait the results three seconds and then stops the play session.
        yield return new WaitForSeconds(3);
        GameScreen.SetActive(false);
        inTheHole.SetActive(false);
        scoreBoard.SetActive(true);

    }

    /* Handles a button click for the return to the main menu. */
    public void Btn_mainMenu()
    {
        //Resumes the game and loads the main menu
        Time.timeScale = 1;
        SceneManager.LoadScene("golf_menu");


    }

    /*Handler function for the resuming of the game if the player has paused. Starts
     the clock again and enables the controls for the play action buttons*/
    public void Btn_resume()
    {


        PauseMenu.SetActive(false);
        Time.timeScale = 1;

        //Enables the controls for the action buttons
        btnPause.interactable = true;
        btnVideo.interactable = true;
        btnShoot.interactable = true;

    }

    //Loads the next game hole function if the player has played pressed next hole.
    public void Btn_nextScene()
    {

        /* Gets the build index and loads the next scene according to this
         build index. */
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);

        // Destroys the banner view for an uninterrupted gameplay for the Admob.
        adsManager.bannerView?.Destroy();

        /* Shows the chartboost inerrupt after level 9 to generate revenue where
         advertising is the least disrupted*/
        if(scorecard.hole == 9)
        {
            Debug.Log("Show Chartboost Ad");
            ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.HomeScreen);  

        }

    }

}
