using UnityEngine;

/// <summary>
/// Playsound deactivates the BGMUSIC object and Playsound2 activates that same object again,
/// whatever their names suggest.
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
        // A switched-off object can't be found by its tag, so the one Playsound found is reused;
        // before any Playsound it is looked up.
        if (Music == null)
        {
            Music = GameObject.FindGameObjectWithTag("BGMUSIC");
        }
        Music.SetActive(true);
    }

}
