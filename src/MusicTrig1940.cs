/*
 * When any collider enters this trigger, moves the BGMUSIC object's MusicControl to the 1940s
 * snapshot.
 */
using UnityEngine;

public class MusicTrig1940 : MonoBehaviour
{
    private GameObject Music;

    private void Awake()
    {
        Music = GameObject.FindGameObjectWithTag("BGMUSIC");
    }

    private void OnTriggerEnter(Collider other)
    {
        Music.GetComponent<MusicControl>().Music1940();
    }
}
