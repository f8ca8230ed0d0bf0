/*
 * When this object wakes, asks the BlendButton on ButtonBlend to fade in the 1930 sky.
 */
using UnityEngine;

public class D1930 : MonoBehaviour
{
    public GameObject ButtonBlend;
    private void Awake()
    {
        ButtonBlend.GetComponent<BlendButton>().FadingSky1930();
    }
}
