/*
 * AfterWar toggles timeScale between 0 and 1; on load, if time is paused, the mixer fades to the
 * TurnOff snapshot.
 */
using UnityEngine;
using UnityEngine.Audio;

public class TurnOffMusic : MonoBehaviour
{
    public AudioMixerSnapshot TurnOff;
    public float MusicTransSpeed = 0.6f;

    public void AfterWar()
    {
        //ternary so if 0 = 1 and if 1 = 0
        Time.timeScale = (Time.timeScale == 0) ? 1 : 0;
    }

    private void Awake()
    {
        if (Time.timeScale == 0)
        {
            TurnOff.TransitionTo(MusicTransSpeed);
        }
    }
}
