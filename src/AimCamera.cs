using ChartboostSDK;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class AimCamera : MonoBehaviour
{
    // Script to enable your Aiming Camera or rotate it around the ball
    // This is on the newer version with animations

    public GameObject golfBall;
    public GameObject aimingArrows;
    public GameObject rollCam;
    public GameObject aimCam;
    public GameObject animScreen;
    public GameObject gamePlayScreen;
    public BallScript ballScript;


    public float rotateSpeed = 1f;

    // Use this for initialization
    public void Start()
    {       
        ballScript.lookAtHole();
    }

    /// <summary>
    /// Freezes the ball and shows the aiming UI; called after a stop, a respawn and the fly-over.
    /// </summary>
    public void switchToAimCamera()
    {
        // Kinematic keeps the ball still while aiming; ShootBall clears it on the shot.
        golfBall.GetComponent<Rigidbody>().isKinematic = true;
        animScreen.SetActive(false);
        gamePlayScreen.SetActive(true);
        aimingArrows.SetActive(true);
        aimCam.SetActive(true);
        rollCam.SetActive(false);

        // Turning the ball toward the hole resets the aim direction for each shot.
        ballScript.lookAtHole();
    }
}
