/*
 * On any trigger entry, fades the BGMUSIC mixer to silence and then, after TimePeriod seconds,
 * moves it to the background snapshot.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class WakeMusic2 : MonoBehaviour
{
    private GameObject Music;
    public GameObject IRAMusicTrigger;
    public float TimePeriod;



    private void OnTriggerEnter(Collider other)
    {
        Music = GameObject.FindGameObjectWithTag("BGMUSIC");
        Music.GetComponent<MusicControl>().MusicNull();
        StartCoroutine(WarforXseconds());
    }

    IEnumerator WarforXseconds()
    {
        // WaitForSeconds uses scaled time, so this wait stalls while timeScale is 0.
        yield return new WaitForSeconds(TimePeriod);
        Music.GetComponent<MusicControl>().MusicBackground();
    }
}
