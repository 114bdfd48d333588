using ChartboostSDK;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

/// <summary>
/// Meant to be made a child of the ball so it follows the roll; it has no follow logic of its own.
/// </summary>
public class RollCamera : MonoBehaviour {

    //Script to make our roll camera rotate around our ball
    //only would be used if the ball position needed to change alot in game
    //simply child this to the ball and thats it


public void Start()
    {
        Debug.Log("Roll camera started");
    }

public void LateUpdate () {

    }
 
}
