/*
 * When this object wakes, asks the BlendButton on ButtonBlend to fade in the 1950 sky.
 */
using UnityEngine;

public class D1950 : MonoBehaviour
{
    public GameObject ButtonBlend;
    private void Awake()
    {
        ButtonBlend.GetComponent<BlendButton>().FadingSky1950();
    }
}
