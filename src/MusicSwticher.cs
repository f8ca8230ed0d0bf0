/*
 * When any collider enters the trigger, calls the MusicControl on the BGMUSIC object for each flag
 * that is set. The flags are checked in this order: background, 1930s, 1940s, 1950s, then silence.
 */
using UnityEngine;

public class MusicSwticher : MonoBehaviour
{
    private GameObject Music;

    public bool Background;
    public bool Music1930;
    public bool Music1940;
    public bool Music1950;
    public bool MusicNull;

    private void Awake()
    {
        // Looked up once in Awake, so the BGMUSIC object must be active when this loads; otherwise
        // Music stays null.
        Music = GameObject.FindGameObjectWithTag("BGMUSIC");
    }


    private void OnTriggerEnter(Collider other)
    {
        // The flags are not exclusive, so with several set, several transitions start in one
        // entry.
        if (Background == true)
        {
            Music.GetComponent<MusicControl>().MusicBackground();
        }

        if (Music1930 == true)
        {
            Music.GetComponent<MusicControl>().Music1930();
        }

        if (Music1940 == true)
        {
            Music.GetComponent<MusicControl>().Music1940();
        }

        if (Music1950 == true)
        {
            Music.GetComponent<MusicControl>().Music1950s();
        }

        // The last TransitionTo call is the one the mixer heads toward.
        if (MusicNull == true)
        {
            Music.GetComponent<MusicControl>().MusicNull();
        }
    }
}
