/*
 * Shows the player's lifetime scoring totals on the stats panel. Start reads each total from
 * PlayerPrefs into a private field and writes it as text into the matching label; these are the
 * counts GameOver.setPlayerPrefs adds to after each finished round. Totals are read only once, in
 * Start, so the labels keep those values until the component is created again.
 */
using UnityEngine;
using UnityEngine.UI;

public class Stats : MonoBehaviour
{
    
    //Holds the amount of holes in one, eagles, birdies, pars, bogeys, 2 bogeys, 3 bogeys, 4 bogeys, max strokes, rounds under par
    public Text statsHoleInOnesText;
    /// <summary>
    /// The int fields hold only the loaded values, while the Text fields are the labels they are
    /// shown in.
    /// </summary>
    int statsHoleInOnes;
    int statsEagles;
    public Text statsEaglesText;
    public Text statsBirdiesText;
    int statsBirdies;
    int statsPars;
    public Text statsParsText;
    int statsBogeys;
    public Text statsBogeysText;
    int statsDoubleBogeys;
    public Text statsDoubleBogeysText;
    int statsTripleBogeys;
    public Text statsTripleBogeysText;
    int statsQuadrupleBogeys;
    public Text statsQuadrupleBogeysText;
    int statsMaxStrokes;
    public Text statsMaxStrokesText;
    int statsRoundsUnderPar;

    void Start()
    {

        //Load the amount for each game stat.
        statsHoleInOnes = PlayerPrefs.GetInt("HoleInOnes");
        statsHoleInOnesText.text = statsHoleInOnes.ToString();
        statsBirdies = PlayerPrefs.GetInt("Birdies");
        statsBirdiesText.text = statsBirdies.ToString();
        statsEagles = PlayerPrefs.GetInt("Eagles");
        statsEaglesText.text = statsEagles.ToString();
        statsPars = PlayerPrefs.GetInt("Pars");
        statsParsText.text = statsPars.ToString();
        statsBogeys = PlayerPrefs.GetInt("Bogeys");
        statsBogeysText.text = statsBogeys.ToString();
        statsDoubleBogeys = PlayerPrefs.GetInt("Double Bogeys");
        statsDoubleBogeysText.text = statsDoubleBogeys.ToString();
        statsTripleBogeys = PlayerPrefs.GetInt("Triple Bogeys");
        statsTripleBogeysText.text = statsTripleBogeys.ToString();
        statsQuadrupleBogeys = PlayerPrefs.GetInt("Quadruple Bogeys");
        statsQuadrupleBogeysText.text = statsQuadrupleBogeys.ToString();
        statsMaxStrokes = PlayerPrefs.GetInt(" Max Strokes");
        statsMaxStrokesText.text = statsMaxStrokes.ToString();
        statsRoundsUnderPar = PlayerPrefs.GetInt("RoundsUnderPar");

    }



}
