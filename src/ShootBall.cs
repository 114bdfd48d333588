/*
 * Charges and fires the golf shot from a held UI button. While the button is pressed, LateUpdate
 * ramps a power value up and down and mirrors it in a fill bar. On the first frame after release,
 * it pushes the ball along its forward direction, unfreezes its physics, records a stroke on the
 * Scorecard and resets the charge. shoot also swaps from the aim camera to the roll camera.
 */
using ChartboostSDK;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class ShootBall : Button
{
    public GameObject golfBall;
    public GameObject rollCamera;
    public GameObject aimCamera;
    public GameObject shootBtn;
    public GameObject pauseBtn;
    public GameObject arrows;
    public AimCamera aimCameraScript;
    public BallScript ballScript;
    public ParScript parScript; 
    public Scorecard scorecard;

    private Vector3 golfBalldeafultPosition;
    private Quaternion golfBalldefaultRotation;
    public RectTransform barBg;
    public RectTransform barFill;

    float power = 0;
    public float num;

    void Start()
    {
        Application.targetFrameRate = 300;
        shootBtn.SetActive(true);
    }


    void LateUpdate()
    {
        // SHOOT THE BALL

        // If mouse down/finger pressed, charge up the shot
        if (IsPressed())
        {
            // num grows by 1 for every 1.75 seconds held, and PingPong folds it into 0..1, so
            // power climbs for 1.75 s and then falls back. For example, holding for 2.1 s gives
            // num 1.2 and power 0.8.
            num += Time.deltaTime / 1.75f;
            power = Mathf.PingPong(num, 1f);

            barFill.sizeDelta = new Vector3(barBg.sizeDelta.x, barBg.sizeDelta.y * power, 0f);

        }
        // When the player takes their finger off the shoot button, hit the ball
        else if (num > 0)
        {
            // num above zero marks a pending charge. Zeroing it afterwards makes each release fire
            // only once. Power 0.8 gives a force of 7600.
            shoot(power * 9500f);
            ballScript.GetComponent<Rigidbody>().isKinematic = false;
            updateScore();
            num = 0f;
            power = 0;

            barFill.sizeDelta = new Vector3(barBg.sizeDelta.x, barBg.sizeDelta.y * power, 0f);
            arrows.SetActive(false);
        }

    }

    public void shoot(float _power)
    {
        golfBall.GetComponent<Rigidbody>().isKinematic = false;

        // Add force to the ball
        golfBall.GetComponent<Rigidbody>().AddForce(golfBall.transform.forward * _power);

        // Disable the arrow
        arrows.SetActive(false);

        //enable the other cam 1 which will follow our ball
        aimCamera.SetActive(false);
        rollCamera.SetActive(true);

        golfBalldeafultPosition = golfBall.transform.position;
        golfBalldefaultRotation = golfBall.transform.rotation;
        rollCamera.transform.rotation = golfBalldefaultRotation;
    }

    public void updateScore()
    {
        scorecard.addStroke();
        Debug.Log("ShootBall Strokes " + scorecard.scoreThisHole);
    }
  
}
