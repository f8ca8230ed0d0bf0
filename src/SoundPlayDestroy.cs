/*
 * On load, fades the mixer toward SirensQuiet over HowQuick seconds and destroys Trigger after
 * this object's clip length.
 */
using UnityEngine;
using UnityEngine.Audio;

public class SoundPlayDestroy : MonoBehaviour
{
    public GameObject SoundEffect;
    public AudioMixerSnapshot SirensFull;
    public AudioMixerSnapshot SirensQuiet;
    public float HowQuick;
    public GameObject Trigger; //music after this is destroyed 


    private void Awake()
    {
        AudioSource SirensSource = GetComponent<AudioSource>();
        SirensQuiet.TransitionTo(HowQuick);
        // Needs an AudioSource with a clip on this same object; the delay is in seconds.
        Destroy(Trigger, SirensSource.clip.length);
    }
}
