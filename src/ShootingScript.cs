/*
 * Fires the ball with a fixed push from a UI button. Start caches the ball's Rigidbody, and
 * Btn_shoot pushes it with ballForce, then turns on the roll camera and turns off the aim camera.
 */
using ChartboostSDK;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

// ORIGINAL SCRIPT

public class shootingScript : MonoBehaviour
{
    //referance variables
    public GameObject golfBall;
    public BallScript ballscript;
    public Texture greenTex;
    public Texture redTex;
    public Texture fireButtonTex;


    //other variables 
    public Rigidbody ball;
    private bool m_fireStart;
    private Vector3 m_fireDir2;
    private Vector3 m_fireDir;
    public Camera rollCamera;
    public Camera aimCamera;
    public GUIStyle repeatButtonGS;
    public AudioClip strokeAC;

    //strokeing/thrust variables
    public float minPower = 0.0125f;
    public float maxPower = 1f;
    public float thrust = 5f;
    public float powerScale = 0.1f;
    public float m_currentPower = 0.5f;
    public float ballForce=2200;
    float m_powerDir = 1f;
    public float powerSpeedChange = 10f;
    

    void Start()
    {
        ball = golfBall.GetComponent<Rigidbody>();
    }

    //button for ui
    public void Btn_shoot()
    {
        Debug.Log("Shoot");
        // This relies on Start having already run, since ball is only assigned there. The push
        // follows this script's own forward direction, not the ball's.
        ball.AddForce(transform.forward * ballForce);
        rollCamera.GetComponent<Camera>().enabled = true;
        aimCamera.GetComponent<Camera>().enabled = false;
    }



    // Update is called once per frame
    void Update()
    {

    }
}
