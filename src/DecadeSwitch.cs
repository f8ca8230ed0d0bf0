using UnityEngine;

/// <summary>
/// Brings an arriving visitor into their period: each Tour method fades the sky to its period.
/// </summary>
public class DecadeSwitch : MonoBehaviour
{
    public GameObject ButtonBlend;
    private BlendButton Blend;

    private void Awake()
    {
        Blend = ButtonBlend.GetComponent<BlendButton>();
    }

    public void Tour1850s()
    {
        Blend.FadingSky1850();
    }

    public void Tour1880s()
    {
        Blend.FadingSky1880();
    }

    public void Tour1930s()
    {
        Blend.FadingSky1930();
    }

    public void Tour1940s()
    {
        Blend.FadingSky1940();
    }

    public void Tour1945s()
    {
        Blend.FadingSky1945();
    }

    public void Tour1950s()
    {
        Blend.FadingSky1950();
    }

    public void Tour2010s()
    {
        Blend.FadingSky2010();
    }
}
