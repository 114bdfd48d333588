using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Counts the strokes of this hole and, in static fields that outlive the scene, the round's score and
/// how many holes it played at each score to par.
/// </summary>
public class Scorecard : MonoBehaviour
{
    //The most strokes a hole counts.
    const int maxStrokes = 10;

    public GameMenu gameMenu;
    public ParScript parScript;
    public Text InTheHoleText;

    public int hole;
    public int scoreThisHole;

    public static int scoreThisRound;
    public static int acesThisRound;
    public static int eaglesThisRound;
    public static int birdiesThisRound;
    public static int parsThisRound;
    public static int bogeysThisRound;
    public static int doubleBogeysThisRound;
    public static int tripleBogeysThisRound;
    public static int quadrupleBogeysThisRound;

    // GameOver saves this plus one, so it is read from the same key.
    public static int roundsUnderPar => PlayerPrefs.GetInt("RoundsUnderPar");

    void Start()
    {
        hole = parScript.holeNumber;

        //A new round starts on the first hole.
        if (hole == 1)
        {
            scoreThisRound = acesThisRound = eaglesThisRound = birdiesThisRound = parsThisRound = 0;
            bogeysThisRound = doubleBogeysThisRound = tripleBogeysThisRound = quadrupleBogeysThisRound = 0;
        }
    }

    public void addStroke()
    {
        scoreThisHole++;
        gameMenu.StrokesText.text = scoreThisHole.ToString();

        //The stroke that reaches the most a hole counts ends the hole.
        if (scoreThisHole == maxStrokes)
        {
            takeMaxStrokes();
            gameMenu.maxStrokesTaken();
        }
    }

    //The shot that went into the water doesn't count.
    public void takeMulligan()
    {
        scoreThisHole--;
        gameMenu.StrokesText.text = scoreThisHole.ToString();
    }

    public void takeMaxStrokes()
    {
        scoreThisHole = maxStrokes;
        scoreThisRound += scoreThisHole;
        gameMenu.StrokesText.text = scoreThisHole.ToString();
        // Stats reads this key, leading space and all.
        PlayerPrefs.SetInt(" Max Strokes", PlayerPrefs.GetInt(" Max Strokes") + 1);
    }

    //Adds the hole to the round and counts it by its strokes against par, as VictoryTrigger.playStatAudio does.
    public void updateStatsForThisHole()
    {
        scoreThisRound += scoreThisHole;

        if (scoreThisHole == 1)
        {
            acesThisRound++;
            return;
        }
        switch (scoreThisHole - parScript.getPar())
        {
            case -2: eaglesThisRound++; break;
            case -1: birdiesThisRound++; break;
            case 0: parsThisRound++; break;
            case 1: bogeysThisRound++; break;
            case 2: doubleBogeysThisRound++; break;
            case 3: tripleBogeysThisRound++; break;
            case 4: quadrupleBogeysThisRound++; break;
        }
    }
}
