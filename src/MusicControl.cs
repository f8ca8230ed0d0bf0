using UnityEngine;
using UnityEngine.Audio;

/// <summary>
/// Other scripts reach this through the BGMUSIC tag. Each method moves the mixer toward one
/// snapshot.
/// </summary>
public class MusicControl : MonoBehaviour
{
    public AudioMixerSnapshot Background;
    public AudioMixerSnapshot Decade1930s;
    public AudioMixerSnapshot Decade1940s; //BEFORE
    public AudioMixerSnapshot Decade1940s_Aft; //AFTER
    public AudioMixerSnapshot Decade1950s;
    public AudioMixerSnapshot FadeDownAll;

    public float TransToBackground;
    public float TransTo1930s;
    public float TransTo1940s;
    public float TransTo1940s_Aft;
    public float TransTo1950s;
    public float TransToZero;
    public float Fadeupintro;

    /// <summary>
    /// This fades from the mixer's starting state to Background over Fadeupintro seconds.
    /// </summary>
    private void Start()
    {
        //start fade animation
        Background.TransitionTo(Fadeupintro);
    }

    // also makes BGM sound background
    public void MusicBackground()
    {
        // Transition times are in seconds; 0 switches instantly.
        Background.TransitionTo(TransToBackground);
    }

    //fade into 1930s
    public void Music1930() //calls music player and switches to loud song
    {
        Decade1930s.TransitionTo(TransTo1930s);
    }

    public void Music1940() //calls music player and switches to loud song
    {
        Decade1940s.TransitionTo(TransTo1940s);
    }

    /// <summary>
    /// This is the post-war 1940s mix, separate from the pre-war Decade1940s snapshot.
    /// </summary>
    public void Music1940_Aft() //calls music player and switches to loud song
    {
        Decade1940s_Aft.TransitionTo(TransTo1940s_Aft);
    }

    public void Music1950s()
    {
        Decade1950s.TransitionTo(TransTo1950s);
    }

    public void MusicNull()
    {
        // FadeDownAll transitions over TransToZero seconds, like the other snapshots.
        FadeDownAll.TransitionTo(TransToZero);
    }

}
