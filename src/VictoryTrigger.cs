using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

/// <summary>
/// Runs when the ball enters the cup: it records the hole, reports achievements, requests a banner
/// ad and then steps through the result and scoreboard screens.
/// </summary>
public class VictoryTrigger : MonoBehaviour
{
    //Loads the following scripts into one script for the trigger
    public BallScript ballScript;
    public Scorecard scorecardScript;
    public AdsManager adsManager;    

    //Stores the current games objects.
    public GameObject golfBall;
    public GameObject scoreBoard;
    public GameObject inTheHole;
    public GameObject GameScreen;
    public GameObject sparks;
    public ParScript parScript;


    //Handles the audio.
    private AudioSource audioSource;
    public AudioClip holeInOne;
    public AudioClip eagle;
    public AudioClip birdie;
    public AudioClip audioPar;
    public AudioClip bogey;
    public AudioClip doubleBogey;
    public AudioClip tripleBogey;
    public AudioClip quadrupleBogey;
    public AudioClip inTheCup;

    //Loads the play session information.
    public bool ballIsInTheHole;
    public int scoreThisHole;


    void Start()
    {
        //Turns the sparks emitter off
        sparks.SetActive(false);

        //Grabs the audio source for the game.
        audioSource = GetComponent<AudioSource>();

        //Holds true when the ball is in the hole.
        ballIsInTheHole = false;


    }

    //Event handler that handles when the ball enters the cup.
    public void OnTriggerEnter(Collider col)
    {

        //Turns on the sparks effect, ball is in the hole and adds the score to the scorecard.
        ballIsInTheHole = true;
        // The hole's stats are recorded before checkAchievements runs, but that method reads
        // lifetime PlayerPrefs totals, which only change in GameOver at the end of a round.
        scorecardScript.updateStatsForThisHole();
        sparks.SetActive(true);

        //Stops the ball, stops the counter and stops the ball from moving.
        ballScript.rollTime = 0;

        // A kinematic body ignores forces, so the ball stays put in the cup while the result
        // screens play.
        ballScript.GetComponent<Rigidbody>().isKinematic = true;
        checkAchievements();

        //Plays the ball into the cup sound
        audioSource.PlayOneShot(inTheCup);

        //Requests the banner ad
        adsManager.RequestBanner();
        
        //Starts the in the hole showResults coroutine.
        StartCoroutine(showResult());

    }

    /*Coroutine that adds minor delay to the results on the screen after 
     the ball has entered the cup */
    public IEnumerator showResult()
    {
        //.5 second delay for the results coming up on the screen
        yield return new WaitForSeconds(.5f);

        //Sets the results to active, and plays the statistic audio.
        inTheHole.SetActive(true);
        // Plays half a second after the ball drops, so the result sound follows the cup sound
        // instead of overlapping it.
        playStatAudio();

        //Calls the showScoreboard coroutine.
        StartCoroutine(showScoreBoard());

    }

    /*Coroutine that shows the scoreboard for a few more seconds, stops the
     view of the active game and removes the ball from the game */
    public IEnumerator showScoreBoard()
    {
        /* Shows the results for three seconds, deactivates the results, hides
         the gamescreen and shows the scoreboard which removes the active golf game */
        yield return new WaitForSeconds(3);
      
        // Fires three and a half seconds after the ball drops: half a second before the result,
        // then three seconds on screen.
        inTheHole.SetActive(false);
        GameScreen.SetActive(false);
        scoreBoard.SetActive(true);

        //The ball is no longer in the hole
        ballIsInTheHole = false;

    }

    /* Function that plays the according audio track for the stat the ball hit on 
        the round */
    private void playStatAudio()
    {
        Debug.Log("Play Stat Audio");

        //Stores the score and par.
        int strokesThisHole = scorecardScript.scoreThisHole;
        // scoreToPar is strokes minus par, e.g. 2 strokes on a par 3 gives -1, a birdie.
        int par = parScript.getPar();
        int scoreToPar = strokesThisHole - par;
    
        /* Plays the stat audio. Handles the stats of:
            ace / hole in one, eagle, birdie, par, bogey, double bogey, 
            triple bogey and quadruple bogey */
        if(strokesThisHole == 1) {audioSource.PlayOneShot(holeInOne);}
        // A 1-stroke hole on a par 3 is also -2, so the ace check keeps it from playing the eagle
        // sound on top of the hole-in-one sound.
        if(scoreToPar == -2 && strokesThisHole != 1) {audioSource.PlayOneShot(eagle);}
        if(scoreToPar == -1) 
        {
            audioSource = GetComponent<AudioSource>();
            audioSource.PlayOneShot(birdie);

        }
        if(scoreToPar == 0) 
        {
            audioSource = GetComponent<AudioSource>();
            audioSource.PlayOneShot(audioPar);
        
        }
        // Anything worse than +4, or better than -2 without an ace, plays no result sound.
        if(scoreToPar == 1) {audioSource.PlayOneShot(bogey);}
        if(scoreToPar == 2) {audioSource.PlayOneShot(doubleBogey);}
        if(scoreToPar == 3) {audioSource.PlayOneShot(tripleBogey);}
        if(scoreToPar == 4) {audioSource.PlayOneShot(quadrupleBogey);}

        
    }

    /*Function that handles the achievements that are obtained by getting
     certain scores during the game */
    public void checkAchievements() 
    {
        //Stores how may rounds completed, how many rounds under up, how many rounds
        int roundsCompleted = PlayerPrefs.GetInt("CompletedRounds");
        int roundsUnderPar = PlayerPrefs.GetInt("RoundsUnderPar");
        int acesThisTotal = PlayerPrefs.GetInt("HoleInOnes");
        int eaglesThisTotal = PlayerPrefs.GetInt("Eagles");
        int birdiesThisTotal = PlayerPrefs.GetInt("Birdies");

        /* Handling achievements that are based on holes in one, eagles and rounds under par */
        /*-----------------------------------------------------------------------------*/      
         if(acesThisTotal >= 1)
        { 
            // The string is passed as the achievement id as it stands, so it must match an id the
            // game service knows.
            Social.ReportProgress("ACHIEVEMENT_FIRST_HOLE_IN_ONE_ID", 100.0f, (bool success) => {});
        }
        if(acesThisTotal >= 10)
        {
            Social.ReportProgress("ACHIEVEMENT_10_HOLE_IN_ONES_ID", 100.0f, (bool success) => {});
        }
        if(acesThisTotal >= 25) 
        {
            Social.ReportProgress("ACHIEVEMENT_25_HOLE_IN_ONES_ID", 100.0f, (bool success) => {
            });
        }
        if(acesThisTotal >= 50)
        {
            Social.ReportProgress("ACHIEVEMENT_50_HOLE_IN_ONES_ID", 100.0f, (bool success) => {
            });

        }
        if(acesThisTotal >= 75)
        {
            Social.ReportProgress("ACHIEVEMENT_75_HOLE_IN_ONES_ID", 100.0f, (bool success) => {
            });

        }
        if(acesThisTotal >= 100)
        {
            Social.ReportProgress("ACHIEVEMENT_100_HOLE_IN_ONES_ID", 100.0f, (bool success) => {
            });

        }
        if(eaglesThisTotal >= 1)
        {
            Social.ReportProgress("ACHIEVEMENT_FIRST_EAGLE_ID", 100.0f, (bool success) => {
            });

        }
        if(eaglesThisTotal >= 10)
        {
            Social.ReportProgress("ACHIEVEMENT_10_EAGLES_ID", 100.0f, (bool success) => {
            });

        }
        if(eaglesThisTotal >= 25)
        {
            Social.ReportProgress("ACHIEVEMENT_25_EAGLES_ID", 100.0f, (bool success) => {
            });

        }
        if(roundsUnderPar >= 1)
        {
            Social.ReportProgress("ACHIEVEMENT_FIRST_ROUND_UNDER_PAR_ID", 100.0f, (bool success) => {
            });

        }
        if(roundsUnderPar >= 10)
        {
            Social.ReportProgress("ACHIEVEMENT_10_ROUNDS_UNDER_PAR_ID", 100.0f, (bool success) => {
            });

        }
        if(roundsUnderPar >= 25)
        {
            Social.ReportProgress("ACHIEVEMENT_25_ROUNDS_UNDER_PAR_ID", 100.0f, (bool success) => {
            });

        }
        if(roundsUnderPar >= 50)
        {
            Social.ReportProgress("ACHIEVEMENT_50_ROUNDS_UNDER_PAR_ID", 100.0f, (bool success) => {
            });
            

        }
        if(roundsUnderPar >= 75)
        {
            
            Social.ReportProgress("ACHIEVEMENT_75_ROUNDS_UNDER_PAR_ID", 100.0f, (bool success) => {
            });
        }
        if(roundsUnderPar >= 100)
        {
            Social.ReportProgress("ACHIEVEMENT_100_ROUNDS_UNDER_PAR_ID", 100.0f, (bool success) => {
            });

        }

        /* Handling achievements that are based on the rounds completed */
        /*-----------------------------------------------------------------------------*/
        if(roundsCompleted >= 25)
        {
            Social.ReportProgress("ACHIEVEMENT_25_ROUNDS_COMPLETED_ID", 100.0f, (bool success) => {
            });

        }
        if(roundsCompleted >= 50)
        {
            Social.ReportProgress("ACHIEVEMENT_50_ROUNDS_COMPLETED_ID", 100.0f, (bool success) => {
            });

        }
        if(roundsCompleted >= 75)
        {
            Social.ReportProgress("ACHIEVEMENT_75_ROUNDS_COMPLETED_ID", 100.0f, (bool success) => {
            });

        }
        if(roundsCompleted >= 100)
        {
            Social.ReportProgress("ACHIEVEMENT_100_ROUNDS_COMPLETED_ID", 100.0f, (bool success) => {
            });

        }

        /* Handling achievements that are based on birdies */
        /*-----------------------------------------------------------------------------*/
        if(birdiesThisTotal >= 1)
        {
            Social.ReportProgress("ACHIEVEMENT_FIRST_BIRDIE_ID", 100.0f, (bool success) => {
            });

        }
        if(birdiesThisTotal >= 25)
        {
            Social.ReportProgress("ACHIEVEMENT_25_BIRDIES_ID", 100.0f, (bool success) => {
            });

        }
        if(birdiesThisTotal >= 50)
        {
             Social.ReportProgress("ACHIEVEMENT_50_BIRDIES_ID", 100.0f, (bool success) => {
            });

        }
        if(birdiesThisTotal >= 75)
        {
            Social.ReportProgress("ACHIEVEMENT_75_BIRDIES_ID", 100.0f, (bool success) => {
            });

        }
        if(birdiesThisTotal >= 100)
        {
            Social.ReportProgress("ACHIEVEMENT_100_BIRDIES_ID", 100.0f, (bool success) => {
            });

        }
        if(birdiesThisTotal >= 500)
        {
            Social.ReportProgress("ACHIEVEMENT_500_BIRDIES_ID", 100.0f, (bool success) => {
            });

        }
        if(birdiesThisTotal >= 1000)
        {
            Social.ReportProgress("ACHIEVEMENT_1000_BIRDIES_ID", 100.0f, (bool success) => {
            });

        }

    }
}
