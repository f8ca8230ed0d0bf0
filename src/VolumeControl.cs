using UnityEngine;
using UnityEngine.Audio;

/// <summary>
/// Time.timeScale doubles as the war flag: 0 means PreWar music and any other value means PostWar.
/// </summary>
public class VolumeControl : MonoBehaviour
{
    //music change and time pause 

    public AudioMixerSnapshot PreWar;
    public AudioMixerSnapshot PostWar;
    public float MusicTransSpeed = 0.6f;

    /// <summary>
    /// This toggles between 0 and 1; other values become 0.
    /// </summary>
    public void AfterWar()
    {
        //ternary so if 0 = 1 and if 1 = 0
        Time.timeScale = (Time.timeScale == 0) ? 1 : 0;
    }


    //makes music transition when entering thegamobject
    private void OnTriggerEnter(Collider other)
    {
        //fade in volume
        if (Time.timeScale == 0)
        {
            PreWar.TransitionTo(MusicTransSpeed);
        }

        // fade out volume
        else
        {
            PostWar.TransitionTo(MusicTransSpeed);
        }
    }
}
