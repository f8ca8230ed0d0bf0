using System.Collections;
using UnityEngine;

/// <summary>
/// Same approach for one material with two states, where Sky runs from 0 to 1.
/// </summary>
public class TwoBlend : MonoBehaviour
{
    public float Duration = 3f;
    public float Sky =0;
    public Material SkyMaterial;

    public GameObject ScreenBlock;
    // Update is called once per frame
    void Update()
    {
        // Written every frame, so a fade only needs to change Sky.
        SkyMaterial.SetFloat("_Blend", Sky);
    }

    /// <summary>
    /// Snaps to 0 at once with no fade; a running fade will still overwrite it.
    /// </summary>
    public void RestSky()
    {
        Sky = 0;
    }

    public void FadingSky1()
    {
        StartCoroutine(FadeSky(0f,1f,Duration));
    }

    /// <summary>
    /// Fades back only from exactly 1, so a half-finished fade makes this call do nothing.
    /// </summary>
    public void FadingSky2()
    {
        if (Sky == 0)
        {
            return;
        }
        if (Sky == 1)
        {
            StartCoroutine(FadeSky(1f, 0f, Duration));
        }

    }
    
    IEnumerator FadeSky(float from, float to, float duration)
    {
        ScreenBlock.SetActive(true);
        float elaspedTime = 0f;

        while (elaspedTime <= duration)
        {
            elaspedTime = elaspedTime + Time.deltaTime;
            Sky = Mathf.Lerp(from, to, elaspedTime / duration);
            yield return null;

        }
        ScreenBlock.SetActive(false);
    }
}
