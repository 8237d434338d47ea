/*
 * Keeps the device screen from dimming or sleeping while the app runs.
 */
using UnityEngine;

public class NeverSleep : MonoBehaviour 
{
    void Awake () 
    {
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
    }
}
