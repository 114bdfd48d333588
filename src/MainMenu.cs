using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using GoogleMobileAds;
using GoogleMobileAds.Api;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using ChartboostSDK;
using UnityEngine.SocialPlatforms;

public class MainMenu : MonoBehaviour
{

    // Loads the prefabs for each of the fubnction and menus
    public GameObject mainMenu;
    public GameObject aboutPanel;
    public GameObject statsPanel;
    public AdsManager adsManager;
    
    // Loads the UI items for the leaderboard and the status checks for signed in users
    public Text signInStatusText;
    public Text authStatusText;
    public Text lastScoreText;
    int lastScore;
    public Text bestScoreText;
    int bestScore;
    public int strokesThisHole;
    

    /// <summary>
    /// Runs before Start, so the Play Games platform is active before any menu button can use
    /// Social.
    /// </summary>
    void Awake()
    {
        /* Handling for when the user first loads the main menu; the game sounds
         the platform frame rate is set to 300FPS, sign's in to Google Play Services */
        Time.timeScale = 1;
        // Asks for up to 300 FPS, which in practice leaves the frame rate uncapped.
        Application.targetFrameRate = 300;

        //Pull up the Google Services
        PlayGamesClientConfiguration config = new PlayGamesClientConfiguration.Builder().Build();
        PlayGamesPlatform.InitializeInstance(config);
        PlayGamesPlatform.Activate();
        
        // Authenticates the platform!
        Social.localUser.Authenticate((bool success) => {
            signInStatusText.text = success ? "Sign Out" : "Sign In";
            authStatusText.text = success ? "" + Social.localUser.userName : "Not Signed In";
        });

    }
    void Start()
    {

        //Disables the menus for other screens.
        aboutPanel.SetActive(false);
        statsPanel.SetActive(false);
        mainMenu.SetActive(true);

        //Loads the best score
        bestScore = PlayerPrefs.GetInt("bestScore");
        bestScoreText.text = bestScore.ToString();
        
        //Loads the last score
        lastScore = PlayerPrefs.GetInt("lastScore");
        lastScoreText.text = lastScore.ToString();

        //Initializes the ad manager for the user to see
        string appId = "YOUR_ADMOB_APP_ID";
        MobileAds.Initialize(appId);

        //Caching the Chartboost ads so everything is ready to go!
        Chartboost.cacheInterstitial(CBLocation.MainMenu);
        Chartboost.cacheRewardedVideo(CBLocation.MainMenu);


    }

    //Button click event for the Google Play Log In (Auth)
    public void signInBtn()
    {

        if (!PlayGamesPlatform.Instance.localUser.authenticated)
        {
            // authenticate user:
            PlayGamesPlatform.Instance.Authenticate(SignInCallback, false);
        }

        else
        {
            // Log Out
            PlayGamesPlatform.Instance.SignOut();
            signInStatusText.text = "Sign In";
            authStatusText.text = "Not Signed In";
        }

    }

    /* Button login response*/
    public void SignInCallback(bool success)
    {
        if (success) {
            signInStatusText.text = "Sign out";
            authStatusText.text = "" + Social.localUser.userName;
        }
        else
        {
            signInStatusText.text = "Sign in";
            authStatusText.text = "Not Signed In";
        }
    }

    //Loads the game screen to play mini golf
    public void Btn_Play()
    {   

        // Loads the first hole.
        SceneManager.LoadScene("Hole01");

        //Shows the chartboost ad on main to generate revenue
        ChartboostSDK.Chartboost.showInterstitial(CBLocation.MainMenu);

    }


    //Quits the main menu and application process
    public void Btn_Exit()
    {

        Application.Quit();
    }


    //Loads the about screen
    public void Btn_About()
    {   
        
        aboutPanel.SetActive(true);
        mainMenu.SetActive(false);

    }

    //Loads the statistics screen
    public void Btn_Stats()
    {

        statsPanel.SetActive(true);
        mainMenu.SetActive(false);
    }

    //Goes back to the main menu
    public void Btn_MainMenu()
    {

        aboutPanel.SetActive(false);
        statsPanel.SetActive(false);
        mainMenu.SetActive(true);

    }

    //Loads the Google games leaderboards
    public void Btn_Leaderboards()
    {
        Social.ShowLeaderboardUI();
    }

    //Loads the Google games achievements
    public void Btn_Achievements()
    {

        Social.ShowAchievementsUI();

    }


}
