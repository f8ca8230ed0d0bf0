using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The fade starts in Awake on scaled time. At a timeScale of 0 it never moves.
/// </summary>
public class MusicAwake : MonoBehaviour
{
    bool Off_On;

    public float MusicTransSpeed = 0.6f;
    public float MusicMax = 6;
    public float MusicMin = .2f;
    public AudioSource MusicSource;

    private void Awake()
    {
        StartCoroutine(FadeUp());
    }


    // ok to make music transition and go from quiet to loud!!!!
    IEnumerator FadeUp()
    {
        //while the volume is less than X units,
        while (MusicSource.volume < .2f)
        {
            // From 0 this takes about 0.12 s at speed 0.6. A source already at 0.2 snaps straight
            // to 0.6.
            MusicSource.volume += Time.deltaTime / MusicTransSpeed;
            //returns one frame
            yield return null;
        }
        //once the above code has ended, set the final volume
        MusicSource.volume = .6f;
    }
}
