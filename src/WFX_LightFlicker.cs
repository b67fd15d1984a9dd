/*
 * Blinks this object's Light by toggling it, then waiting until the frame deltas have used up time
 * seconds before toggling it again.
 */
using UnityEngine;
using System.Collections;

[RequireComponent(typeof(Light))]
public class WFX_LightFlicker : MonoBehaviour
{
    float timer;
    public float time = 0.05f;

    void Start()
    {
        timer = time;
        StartCoroutine("Flicker");
    }

    IEnumerator Flicker()
    {
        for(;;)
        {
            GetComponent<Light>().enabled = !GetComponent<Light>().enabled;
            do {
                timer -= Time.deltaTime;
                yield return null;
            } while (timer>0);
            timer = time;
        }
    }
}
