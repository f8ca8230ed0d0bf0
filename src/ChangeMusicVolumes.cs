using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Fades use scaled deltaTime, so they stall while Time.timeScale is 0.
/// </summary>
public class ChangeMusicVolumes : MonoBehaviour
{

    bool Off_On;


    public float MusicTransSpeed = 0.6f;
    public float MusicMax = 6;
    public float MusicMin = .2f;

    public AudioSource MusicSource;
    private GameObject BackgroundMusic;



    public void FadeBetween()
    {
        BackgroundMusic = GameObject.FindGameObjectWithTag("BackgroundMusic");
        BackgroundMusic.GetComponent<AudioSource>();
    }


    public void Playsound()
    {
        StartCoroutine(FadeUp());
    }

    /// <summary>
    /// Nothing stops an earlier fade, so calling both methods close together runs two loops on one
    /// source.
    /// </summary>
    public void Stopsound()
    {
        StartCoroutine(FadeDown());
    }


    //ok on Coroutine to make it transition from loud to quiet !!!!!!!!!
    IEnumerator FadeDown()
    {
        //while the volume is more than X units,
        while (MusicSource.volume > .1f)
        {

            // With MusicTransSpeed 0.6 volume drops about 1.67 per second, so fading from 0.6
            // below 0.1 takes about 0.3 s.
            MusicSource.volume -= Time.deltaTime / MusicTransSpeed;
            //returns one frame
            yield return null;
        }
        //once the above code has ended, set the final volume
        MusicSource.volume = .01f;
    }

    // ok to make music transition and go from quiet to loud!!!!
    IEnumerator FadeUp()
    {
        //while the volume is less than X units,
        while (MusicSource.volume < .2f)
        {
            // The loop stops just above 0.2, then volume jumps to 0.6. Starting from 0.01 the rise
            // takes about 0.11 s.
            MusicSource.volume += Time.deltaTime / MusicTransSpeed;
            //returns one frame
            yield return null;
        }
        //once the above code has ended, set the final volume
        MusicSource.volume = .6f;
    }
}
