using UnityEngine;
using UnityEngine.UI;

public class ParScript : MonoBehaviour
{
    //Holds the par and hole number for each level.
    public Text HoleText;
    public Text ParText;

    public Text PlayHoleText;
    public Text PlayParText;

    public int holeNumber;
    public int par;

    //Sets the scorecard and play screen information for a level
    public void Start()
    {
        // Both the scorecard texts and the play screen texts show the same hole and par, set once
        // when the level starts.
        HoleText.text = holeNumber.ToString();
        ParText.text = par.ToString();

        PlayHoleText.text = holeNumber.ToString();
        PlayParText.text = par.ToString();
    }

    //Returns the par for a hole.
    public int getPar()
    {

        return par;

    }

}
