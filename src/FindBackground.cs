using UnityEngine;

/// <summary>
/// Playsound deactivates the BGMUSIC object and Playsound2 activates it, whatever their names
/// suggest.
/// </summary>
public class FindBackground : MonoBehaviour
{
    bool Off_On;

    public float MusicTransSpeed = 0.6f;
    public float MusicMax = 6;
    public float MusicMin = .2f;

    private AudioSource BackgroundMusic;
    private GameObject Music;

    public void Playsound()
    {
        Music = GameObject.FindGameObjectWithTag("BGMUSIC");
        Music.SetActive(false);
    }

    public void Playsound2()
    {
        Music = GameObject.FindGameObjectWithTag("BGMUSIC");
        Music.SetActive(true);
    }

}
