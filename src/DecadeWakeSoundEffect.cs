/*
 * Each frame, switches WakeUpThis on once IfThisIsWake is active, and never switches it back off.
 */
using UnityEngine;

public class DecadeWakeSoundEffect : MonoBehaviour
{
    public GameObject IfThisIsWake;
    public GameObject WakeUpThis;

    void Update()
    {
        if (IfThisIsWake.activeSelf == true)
        {
            WakeUpThis.SetActive(true);
        }
    }
}
