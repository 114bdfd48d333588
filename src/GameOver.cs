using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.SceneManagement;
using ChartboostSDK;
using GoogleMobileAds;
using GoogleMobileAds.Api;

public class GameOver : MonoBehaviour {

	//Loads the Admob ad manager for this script
	public AdsManager adsManager;

	//Handles the game over situation when the player has completed the
	// round of golf, handles player preferences and transitions back to the main menu
	public void gameOver()
	{
		
		// Order matters: the stats are saved first so the leaderboards report totals that include
		// this round.
		setPlayerPrefs();
		updateLeaderboards();
		returnToMain();
		//Destroys any current Admob banner view
		adsManager.bannerView?.Destroy();
	}

	//handles leaderboard updates for Google leaderboards and play games services
	public void updateLeaderboards()
		{

		//Store the amount of holes in ones
		int leaderboardAce = PlayerPrefs.GetInt("HoleInOnes");
		
		//Updates the aces leaderboard for most aces
		Social.ReportScore(leaderboardAce, "LEADERBOARD_ACES_ID", (bool success) => {
			Debug.Log("Update Aces Leaderboard " + (success ? "Success" : "Failed"));	
		});


		//Store the player Prefs for the last score
		int leaderboardLowScore = PlayerPrefs.GetInt("lastScore");

		//Updates the low score leaderboard	
		Social.ReportScore(leaderboardLowScore, "LEADERBOARD_LOW_SCORES_ID", (bool success) => {
			Debug.Log("Update LowScores  Leaderboard " + (success ? "Success" : "Failed"));	
		});

		//Stores the player pref for birdies
		int leaderboardBirdies = PlayerPrefs.GetInt("Birdies");
		
		//Updates the birdies leaderboard
		Social.ReportScore(leaderboardBirdies, "LEADERBOARD_BIRDIES_ID", (bool success) => {
			Debug.Log("Update Birdies Leaderboard " + (success ? "Success" : "Failed"));	
		});


		//Stores the player pref for rounds under par
		int leaderboardRoundsUnderPar = PlayerPrefs.GetInt("RoundsUnderPar");

		//Updates the round under par leaderboard 
		Social.ReportScore(leaderboardRoundsUnderPar, "LEADERBOARD_ROUNDS_UNDER_PAR_ID", (bool success) => {
			Debug.Log("Update Rounds Under Par Leaderboard " + (success ? "Success" : "Failed"));	
		});

	}

	/* Function for setting the player preferences for the game information
	 store the game stats so that the player can see his stats after every level
	 including his best score, last score, rounds completed etc */
    public void setPlayerPrefs()
    {

        //Stores the last score into the player preferences.
        PlayerPrefs.SetInt("lastScore", (Scorecard.scoreThisRound));
        int bestScore = PlayerPrefs.GetInt("bestScore");

        //Sets the best score for this run / game.
        if (bestScore == 0)
        {
            PlayerPrefs.SetInt("bestScore", (Scorecard.scoreThisRound));
        }
        if (Scorecard.scoreThisRound < bestScore)
        {

            PlayerPrefs.SetInt("bestScore", (Scorecard.scoreThisRound));
        }

        //Sets the rounds under par for this round   
        if (Scorecard.scoreThisRound <= 66)
        {
            // The new count is Scorecard.roundsUnderPar plus 1, not the stored value plus 1, so
            // the two must agree.
            PlayerPrefs.SetInt("RoundsUnderPar", (Scorecard.roundsUnderPar + 1));

        }

        //Stores the stats for this round in temp variables
        int roundsCompleted = PlayerPrefs.GetInt("CompletedRounds");
        int acesThisTotal = PlayerPrefs.GetInt("HoleInOnes");
        int eaglesThisTotal = PlayerPrefs.GetInt("Eagles");
        int birdiesThisTotal = PlayerPrefs.GetInt("Birdies");
        int parsThisTotal = PlayerPrefs.GetInt("Pars");
        int bogeysThisTotal = PlayerPrefs.GetInt("Bogeys");
        int doubleBogeysThisTotal = PlayerPrefs.GetInt("Double Bogeys");
        int tripleBogeysThisTotal = PlayerPrefs.GetInt("Triple Bogeys");
        int quadrupleBogeysThisTotal = PlayerPrefs.GetInt("Quadruple Bogeys");

        //Stores those variables into the preferences.
        PlayerPrefs.SetInt("CompletedRounds", (roundsCompleted + 1));
        PlayerPrefs.SetInt("HoleInOnes", (acesThisTotal + Scorecard.acesThisRound));
        PlayerPrefs.SetInt("Eagles", (eaglesThisTotal + Scorecard.eaglesThisRound));
        PlayerPrefs.SetInt("Birdies", (birdiesThisTotal + Scorecard.birdiesThisRound));
        PlayerPrefs.SetInt("Pars", (parsThisTotal + Scorecard.parsThisRound));
        PlayerPrefs.SetInt("Bogeys", (bogeysThisTotal + Scorecard.bogeysThisRound));
        PlayerPrefs.SetInt("Double Bogeys", (doubleBogeysThisTotal + Scorecard.doubleBogeysThisRound));
        PlayerPrefs.SetInt("Triple Bogeys", (tripleBogeysThisTotal + Scorecard.tripleBogeysThisRound));
        PlayerPrefs.SetInt("Quadruple Bogeys", (quadrupleBogeysThisTotal + Scorecard.quadrupleBogeysThisRound));
        
    }

	/* Handling for the load function / transition function from the end
	 of the play session back to the main menu, triggers an interstitial ad for
	 revenue generation */
	public void returnToMain()
	{
	    SceneManager.LoadScene("golf_menu");
	    ChartboostSDK.Chartboost.showInterstitial(CBLocation.HomeScreen);

	}
}
