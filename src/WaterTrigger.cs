using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Sends the ball back through BallScript when it lands in water; the scorecard and mulligan menu
/// fields are not used here.
/// </summary>
public class WaterTrigger : MonoBehaviour
{

    //Stores the ball, scorecard audio and splash audio
    public BallScript ballScript;
    public Scorecard scorecard;
    private AudioSource audioSource;
    public AudioClip splash;

    //The mulligan menu object, letting them know they can choose to use the mulligan.
    public GameObject MulliganMenu;

    void Start()
    {

        //Grabs the audio source from the component.
        audioSource = GetComponent<AudioSource>();

    }

    //Handles when the ball hits the water
    public void OnTriggerEnter(Collider other)
    {

        //Triggers the falling function in the ball script, and plays the water splash sound.
        ballScript.fallout();
        // Volume 1 plays the splash at full source volume.
        audioSource.PlayOneShot(splash, 1f);

    }
}
