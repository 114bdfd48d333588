/*
 * Once animationComplete is called, a coroutine waits half a second and then has the AimCamera put
 * the ball back into aiming mode.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class FlyOverEnd : MonoBehaviour
{
    public GameObject GameScreen;
    public GameObject FlyOverScreen;
    public AimCamera aimCamera;

    public void animationComplete()
    {
        Debug.Log("FlyOver complete");
        StartCoroutine(adjustAimCamAnimax());
    }

    public IEnumerator adjustAimCamAnimax()
    {
        yield return new WaitForSeconds(0.5f); 
        aimCamera.switchToAimCamera();
    }
}
