/*
 * Sets SoundEffect active again every frame, so it cannot stay switched off.
 */
using UnityEngine;

public class WakeSoundEffect : MonoBehaviour
{
    public GameObject SoundEffect;

    void Update()
    {

        SoundEffect.SetActive(true);
    }
}
