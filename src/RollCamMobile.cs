using UnityEngine;

//A script that provides a swipe => rotate action for the FPS and AIM camera for the ball.
public class RollCamMobile : MonoBehaviour
{

    //Current FPS speed easily changed in the interface, hotkeys for rotation.
    public float rotSpeed = 0.2f;
    public float dir = -1;

    float rotY;
    Vector3 origRot;

    //The original starting position for the touch.
    Touch initTouch = new Touch();

    // Use this for initialization
    void Start()
    {

        //Stores the original angles of the camera
        origRot = transform.eulerAngles;

        //Keeps the Y rotation to the original
        rotY = origRot.y;

    }

    // Update is called once per frame
    void Update()
    {

        //The touches on the screen in the frame render
        foreach (Touch t in Input.touches)
        {
            //If the initial touch
            if (t.phase == TouchPhase.Began)
            {
                //Store the touch for that position
                initTouch = t;
            }

            //If touchMove, store the delta, rotate the camera in the accordance with that position
            else if (t.phase == TouchPhase.Moved)
            {
                // The drag is measured from where the touch began, not from the last frame, so
                // holding a finger away from its start keeps the camera turning at a speed set by
                // that distance.
                float deltaX = initTouch.position.x - t.position.x;

                //Store the rotation settings in for the camera.
                rotY += deltaX * Time.deltaTime * rotSpeed * dir;

                //Reorient the camera towards the hole for gameplay!
                transform.eulerAngles = new Vector3(origRot.x, rotY, origRot.z);

            }
            //Touch is over, reset the initial touch for the next move
            else if (t.phase == TouchPhase.Ended)
            {
                // A new Touch has position (0,0), so a Moved phase without a Began first would
                // measure from the screen corner.
                initTouch = new Touch();
            }
        }
    }
}
