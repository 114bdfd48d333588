using ChartboostSDK;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class BallScript : MonoBehaviour
{

    //variables
    public AimCamera aimCamera;
    public Vector3 ballStartPos;
    public Quaternion ballRotation;
    public Quaternion defaultRot;
    public float rotateSpeed = .5f;
    public float minVelocity = 5.5f;
    public float minAngularVelocity = 0.1f;
    public float slowDownDrag = 0.5f;
    public float slowDownAngularDrag = 0.5f;

    public GameObject inTheWater;
    public GameObject mulliganMenu;
    public VictoryTrigger victoryTrigger;
    public GameMenu gameMenu; 
    public Scorecard scorecard;
    public PhysicMaterial ballPhysicsMat;

    //Mobile Devices will need a rotation variable
    public float speedMob = 0.2f;

    //Will stop this script from updating too much
    public float requiredStoppedTime = 0.25f;

    //Wait at least x seconds before stopping.  Can be useful
    public float minRollTime = 1.2f;

    //Wait x seconds at the most
    public float maxRollTime = 10f;
    
    //How many seconds to wait before calculating if the ball has stopped
    public float startSlowDownTime = 5f;
    private float initialLinearDrag;
    private float initialAngularDrag;
    private AudioSource audioSource;

    //this script will be updating as we see in the void update, this will cause lag so
    //to stop this we wait until our conditions have been fulfilled and the ball has stopped.

    //our transforms that will give will be using
    public Transform holeTransform;

    float m_stoppedTime;

    //others
    public float rollTime;
    public float ballsAngularVelocity;
    public bool slowDown, rollingBall, slowingDown, ballIsInTheWater = false;

    /// <summary>
    /// Sets the frame rate target, which also paces the LateUpdate roll checks, since each one adds
    /// Time.deltaTime.
    /// </summary>
    private void Awake()
    {
        // Make the game run as fast as possible
        Application.targetFrameRate = 300;
    }

    /// <summary>
    /// init must run first so holeTransform is set before lookAtHole uses it.
    /// </summary>
    void Start()
    {
        init();
        lookAtHole();
        ballStartPos = transform.position;
        defaultRot = transform.rotation;
        // Saved drags are restored in stopBall after the slow-down drag has been applied.
        initialLinearDrag = GetComponent<Rigidbody>().drag;
        initialAngularDrag = GetComponent<Rigidbody>().angularDrag;
        transform.position = ballStartPos;
        Debug.Log("Initial Linear Drag  " + initialLinearDrag);
        Debug.Log("Initial Angular Drag  " + initialAngularDrag);

    }

    /// <summary>
    /// handleAction runs before input so stopping is judged on this frame's physics state.
    /// </summary>
    public void LateUpdate()
    {
        //start our logic
        handleAction(Time.deltaTime);

        //check for touch input
        if (Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Moved)
            {

                //rotate the ball

                Vector2 touchDeltaPos = Input.GetTouch(0).deltaPosition;


                //on mobile rotate the ball itself.
                transform.Rotate(0f, touchDeltaPos.x * speedMob, 0f);

            }

        }
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            gameMenu.Btn_Pause();
        }
    }

    //initalize 
    void init()
    {
        //dont forget to always call any functions that will be neeed for our script
        resetVelocity();

        // Needs exactly one object tagged "Hole" in the scene; FindWithTag returns null otherwise
        // and .transform throws.
        holeTransform = GameObject.FindWithTag("Hole").transform;
        slowDown = false;
    }

    //resets the velocity of our ball
    public void resetVelocity()
    {
        rollTime = 0;
        ballsAngularVelocity = 0;
        slowDown = false;
        GetComponent<Rigidbody>().velocity = Vector3.zero;
        GetComponent<Rigidbody>().angularVelocity = Vector3.zero;
    }

    //return our ball pos
    public Vector3 getPos()
    {
        return transform.position;
    }

    //look at the hole
    public void lookAtHole()
    {
        transform.LookAt(getHolePos());
    }

//get the holes pos
public Vector3 getHolePos()
    {
        Vector3 temp = holeTransform.position;
        // Keeps the hole at the ball's height so LookAt turns the ball only around Y.
        temp.y = transform.position.y;       

        return temp;
    }

    //this will handle whats going on
    public void handleAction(float time)
    {

        //get our angular velocity and velocity mag
        ballsAngularVelocity = GetComponent<Rigidbody>().angularVelocity.magnitude;
        float velocity = Mathf.Abs(GetComponent<Rigidbody>().velocity.magnitude);
        
        //work out the roll time
        if (velocity > minVelocity && ballsAngularVelocity > minAngularVelocity)
        {
            rollTime += time;
            rollingBall = true;
        }
        if (rollingBall)
        {
            Debug.Log("The ball is rolling");
        }

        if (victoryTrigger.ballIsInTheHole == false)
        {
            if (victoryTrigger.ballIsInTheHole == false && ballIsInTheWater == false)
            {
                if (rollingBall && velocity <= 1f)
                {
                    Debug.Log("Speed is less than 1");
                }
                //wait for the ball to roll long enough until we start checking for stopping conditions
                if (rollingBall && rollTime > startSlowDownTime)
                {
                    GetComponent<Rigidbody>().drag = slowDownDrag;
                    GetComponent<Rigidbody>().angularDrag = slowDownAngularDrag;
                    Debug.Log("Slow Down Drag" + slowDownDrag);
                    Debug.Log("Slow Down Angular Drag" + slowDownAngularDrag);
                    //... and start to slow down
                    slowDown = true;
                    Debug.Log("Max Roll Time reached" + slowDown);
                    slowingDown = true;
                }

                //if the ball is really low angular velocity wait till its stopped
                if (rollingBall && ballsAngularVelocity < 1f)
                {
                    Debug.Log("Angular Velocity is less than 1");
                    slowDown = true;
                }
                if (slowDown)
                {
                    m_stoppedTime += time;
                    Debug.Log("Begin Stopped Time" + m_stoppedTime);
                }

                //our the ball has stopped, kill all power to the ball etc
                if ((slowDown && m_stoppedTime > requiredStoppedTime) || (slowDown && ballsAngularVelocity < 1f))

                {
                    Debug.Log("Required Stopped time reached");
                    
                        stopBall();
                   
                }
            }
        }
    }

    //this will stop the ball
    public void stopBall()
    {
        // Hole and water both have their own flow, so stopping is skipped in those cases.
        if (victoryTrigger.ballIsInTheHole == false && ballIsInTheWater == false)
        {
            Debug.Log("Ball Is Not In The Hole");
            init();
            rollingBall = false;
            slowingDown = false;
            slowDown = false;
            rollTime = 0;
            ballsAngularVelocity = 0;
            m_stoppedTime = 0;
            // Kinematic freezes the ball in place until ShootBall releases it for the next shot.
            GetComponent<Rigidbody>().isKinematic = true;

        resetVelocity();
            //our ball start pos
            ballStartPos = transform.position;
            defaultRot = transform.rotation;
            lookAtHole();
            // Restores the drag saved in Start so the next shot is not damped by the slow-down
            // drag.
            GetComponent<Rigidbody>().drag = initialLinearDrag;
            GetComponent<Rigidbody>().angularDrag = initialAngularDrag;
            Debug.Log("After Stopping Initial Linear Drag" + GetComponent<Rigidbody>().drag);
            Debug.Log("After stopping Initial Angular Drag" + GetComponent<Rigidbody>().angularDrag);

            StartCoroutine(adjustAimCam());
                 }
    }

    public IEnumerator adjustAimCam()
    {
        yield return new WaitForSeconds(0.5f);
        aimCamera.switchToAimCamera();
    }

    /// <summary>
    /// Called when the ball falls into water; kinematic holds it until respawn moves it back.
    /// </summary>
    public void fallout()
    {
        ballIsInTheWater = true;
        rollingBall = false;
        slowDown = false;
        GetComponent<Rigidbody>().isKinematic = true;
        inTheWater.SetActive(true);

        // Offer a mulligan only when a rewarded video is available
        if (Chartboost.hasRewardedVideo(CBLocation.MainMenu))
        {
            StartCoroutine(showMulliganMenu());
        }
        else
        {
            StartCoroutine(respawn());
        }
    }

    public IEnumerator showMulliganMenu()
    {
        // Two seconds keep the water message on screen before the menu replaces it.
        yield return new WaitForSeconds(2f);
        mulliganMenu.SetActive(true);
        inTheWater.SetActive(false);
    }

    public void Btn_takeMulligan()
    {
        Chartboost.showRewardedVideo(CBLocation.MainMenu);
        scorecard.takeMulligan();
        mulliganMenu.SetActive(false);
        StartCoroutine(respawn());
    }
    public void Btn_noMulligan()
    {
        // Declining the mulligan costs a penalty stroke.
        scorecard.addStroke();
        mulliganMenu.SetActive(false);
        StartCoroutine(respawn());      
    }

    public IEnumerator respawn()
    {
        // Returns the ball to where it last stopped, with its facing reset toward the hole.
        yield return new WaitForSeconds(1);
        ballIsInTheWater = false;
        slowDown = false;
        inTheWater.SetActive(false);
        aimCamera.switchToAimCamera();
        transform.position = ballStartPos;
        transform.rotation = defaultRot;
        resetVelocity();
        lookAtHole();       
    }
}
