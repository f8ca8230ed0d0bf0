/*
 * Cross-fades a sky between seven weights, one per decade, and keeps three materials in step with
 * them. Update copies all seven weights into the _Blend1 to _Blend7 properties of Point1, Point2
 * and Point3 every frame, so the coroutines only change fields and never touch a material. Each
 * public FadingSky method starts a fade of its own weight from 0 to 1. For every other weight that
 * is exactly 1, it also starts a fade from 1 to 0 over the same Duration. Every fade coroutine
 * switches ScreenBlock on when it starts and off when its loop ends.
 */
using System.Collections;
using UnityEngine;

public class BlendButton : MonoBehaviour
{
    /// <summary>
    /// Fade length in seconds of scaled game time; it is passed by value when a fade starts, so
    /// changing it later leaves running fades unchanged.
    /// </summary>
    public float Duration = 3f;
    /// <summary>
    /// Blend weight per decade, written by the coroutines and read by Update; the FadingSky methods
    /// compare these with exactly 1 to choose which to fade out.
    /// </summary>
    public float D2010 = 0f;
    public float D1950 = 0f;
    public float D1945 = 0f;
    public float D1940 = 0f;
    public float D1930 = 0f;
    public float D1880 = 0f;
    public float D1850 = 0f;

    /// <summary>
    /// All three receive the same seven values in the same order, 2010 into _Blend1 through 1850
    /// into _Blend7.
    /// </summary>
    public Material Point1;
    public Material Point2;
    public Material Point3;

    public GameObject ScreenBlock;

    public GameObject Is2010;
    public GameObject Is1950;
    public GameObject Is1945;
    public GameObject Is1940;
    public GameObject Is1930;
    public GameObject Is1880;
    public GameObject Is1850;
    // Update is called once per frame
    void Update()
    {
        // Because the weights are written every frame rather than from the coroutines, a weight
        // set in the Inspector also reaches the materials on the next frame.
        Point1.SetFloat("_Blend1", D2010);

        Point1.SetFloat("_Blend2", D1950);

        Point1.SetFloat("_Blend3", D1945);

        Point1.SetFloat("_Blend4", D1940);

        Point1.SetFloat("_Blend5", D1930);

        Point1.SetFloat("_Blend6", D1880);

        Point1.SetFloat("_Blend7", D1850);



        Point2.SetFloat("_Blend1", D2010);

        Point2.SetFloat("_Blend2", D1950);

        Point2.SetFloat("_Blend3", D1945);

        Point2.SetFloat("_Blend4", D1940);

        Point2.SetFloat("_Blend5", D1930);

        Point2.SetFloat("_Blend6", D1880);

        Point2.SetFloat("_Blend7", D1850);

        

        Point3.SetFloat("_Blend1", D2010);

        Point3.SetFloat("_Blend2", D1950);

        Point3.SetFloat("_Blend3", D1945);

        Point3.SetFloat("_Blend4", D1940);

        Point3.SetFloat("_Blend5", D1930);

        Point3.SetFloat("_Blend6", D1880);

        Point3.SetFloat("_Blend7", D1850);
    }

    /// <summary>
    /// Example with Duration 3 and D1950 at 1: both coroutines start in this call and add the same
    /// deltaTime, so D2010 rises as D1950 falls and the two sum to about 1 through the three
    /// seconds. D2010 restarts from 0 even if it is already 1.
    /// </summary>
    public void FadingSky2010()
    {
        StartCoroutine(F2010(0f, 1f, Duration));
        // A weight left between 0 and 1, such as 0.4 while its own fade is still running, fails
        // this test and is not faded out here.
        if (D1950 == 1)
        {
            StartCoroutine(F1950(1f, 0f, Duration));
        }
        if (D1945 == 1)
        {
            StartCoroutine(F1945(1f, 0f, Duration));
        }
        if (D1940 == 1)
        {
            StartCoroutine(F1940(1f, 0f, Duration));
        }

        if (D1930 == 1)
        {
            StartCoroutine(F1930(1f, 0f, Duration));
        }
        if (D1880 == 1)
        {
            StartCoroutine(F1880(1f, 0f, Duration));
        }
        if (D1850 == 1)
        {
            StartCoroutine(F1850(1f, 0f, Duration));
        }
    }
    /// <summary>
    /// Same pattern as FadingSky2010, fading D1950 in and any other full weight out.
    /// </summary>
    public void FadingSky1950()
    {
        StartCoroutine(F1950(0f, 1f, Duration));
        if (D2010 == 1)
        {
            StartCoroutine(F2010(1f, 0f, Duration));
        }
        if (D1945 == 1)
        {
            StartCoroutine(F1945(1f, 0f, Duration));
        }
        if (D1940 == 1)
        {
            StartCoroutine(F1940(1f, 0f, Duration));
        }
        if (D1930 == 1)
        {
            StartCoroutine(F1930(1f, 0f, Duration));
        }
        if (D1880 == 1)
        {
            StartCoroutine(F1880(1f, 0f, Duration));
        }
        if (D1850 == 1)
        {
            StartCoroutine(F1850(1f, 0f, Duration));
        }
    }
    /// <summary>
    /// Same pattern, with D1945 as the weight faded in.
    /// </summary>
    public void FadingSky1945()
    {
        StartCoroutine(F1945(0f, 1f, Duration));
        if (D2010 == 1)
        {
            StartCoroutine(F2010(1f, 0f, Duration));
        }
        if (D1950 == 1)
        {
            StartCoroutine(F1950(1f, 0f, Duration));
        }
        if (D1940 == 1)
        {
            StartCoroutine(F1940(1f, 0f, Duration));
        }
        if (D1930 == 1)
        {
            StartCoroutine(F1930(1f, 0f, Duration));
        }
        if (D1880 == 1)
        {
            StartCoroutine(F1880(1f, 0f, Duration));
        }
        if (D1850 == 1)
        {
            StartCoroutine(F1850(1f, 0f, Duration));
        }
    }
    /// <summary>
    /// Same pattern, with D1940 as the weight faded in.
    /// </summary>
    public void FadingSky1940()
    {
        StartCoroutine(F1940(0f, 1f, Duration));
        if (D1950 == 1)
        {
            StartCoroutine(F1950(1f, 0f, Duration));
        }
        if (D1945 == 1)
        {
            StartCoroutine(F1945(1f, 0f, Duration));
        }
        if (D2010 == 1)
        {
            StartCoroutine(F2010(1f, 0f, Duration));
        }
        if (D1930 == 1)
        {
            StartCoroutine(F1930(1f, 0f, Duration));
        }
        if (D1880 == 1)
        {
            StartCoroutine(F1880(1f, 0f, Duration));
        }
        if (D1850 == 1)
        {
            StartCoroutine(F1850(1f, 0f, Duration));
        }
    }
    /// <summary>
    /// Same pattern, with D1930 as the weight faded in.
    /// </summary>
    public void FadingSky1930()
    {
        StartCoroutine(F1930(0f, 1f, Duration));
        if (D1950 == 1)
        {
            StartCoroutine(F1950(1f, 0f, Duration));
        }
        if (D1945 == 1)
        {
            StartCoroutine(F1945(1f, 0f, Duration));
        }
        if (D1940 == 1)
        {
            StartCoroutine(F1940(1f, 0f, Duration));
        }
        if (D2010 == 1)
        {
            StartCoroutine(F2010(1f, 0f, Duration));
        }
        if (D1880 == 1)
        {
            StartCoroutine(F1880(1f, 0f, Duration));
        }
        if (D1850 == 1)
        {
            StartCoroutine(F1850(1f, 0f, Duration));
        }
    }
    /// <summary>
    /// Same pattern, with D1880 as the weight faded in.
    /// </summary>
    public void FadingSky1880()
    {
        StartCoroutine(F1880(0f, 1f, Duration));
        if (D1950 == 1)
        {
            StartCoroutine(F1950(1f, 0f, Duration));
        }
        if (D1945 == 1)
        {
            StartCoroutine(F1945(1f, 0f, Duration));
        }
        if (D1940 == 1)
        {
            StartCoroutine(F1940(1f, 0f, Duration));
        }
        if (D1930 == 1)
        {
            StartCoroutine(F1930(1f, 0f, Duration));
        }
        if (D2010 == 1)
        {
            StartCoroutine(F2010(1f, 0f, Duration));
        }
        if (D1850 == 1)
        {
            StartCoroutine(F1850(1f, 0f, Duration));
        }
    }
    /// <summary>
    /// Same pattern, with D1850 as the weight faded in.
    /// </summary>
    public void FadingSky1850()
    {
        StartCoroutine(F1850(0f, 1f, Duration));
        if (D1950 == 1)
        {
            StartCoroutine(F1950(1f, 0f, Duration));
        }
        if (D1945 == 1)
        {
            StartCoroutine(F1945(1f, 0f, Duration));
        }
        if (D1940 == 1)
        {
            StartCoroutine(F1940(1f, 0f, Duration));
        }
        if (D1930 == 1)
        {
            StartCoroutine(F1930(1f, 0f, Duration));
        }
        if (D2010 == 1)
        {
            StartCoroutine(F2010(1f, 0f, Duration));
        }
        if (D1880 == 1)
        {
            StartCoroutine(F1880(1f, 0f, Duration));
        }
    }
    /// <summary>
    /// Moves D2010 from the from value to the to value over duration seconds, one step per frame.
    /// </summary>
    IEnumerator F2010(float from, float to, float duration)
    {
        ScreenBlock.SetActive(true);
        float elaspedTime = 0f;

        // The test comes before the step, so the last pass sees elapsed time just past duration
        // and Mathf.Lerp clamps t to 1. With duration 3 and a final elapsed time of 3.01, t is
        // about 1.003 and the weight lands on exactly to, which is what lets the == 1 tests in the
        // FadingSky methods match. A duration of 0 finishes in one frame the same way.
        while (elaspedTime <= duration)
        {
            // Time.deltaTime follows Time.timeScale, so with a time scale of 0 the elapsed time
            // never grows and the loop never ends.
            elaspedTime = elaspedTime + Time.deltaTime;
            D2010 = Mathf.Lerp(from, to, elaspedTime / duration);
            yield return null;
            
        }
        ScreenBlock.SetActive(false);
    }
    /// <summary>
    /// Same fade as F2010, writing D1950.
    /// </summary>
    IEnumerator F1950(float from, float to, float duration)
    {
        ScreenBlock.SetActive(true);
        float elaspedTime = 0f;

        while (elaspedTime <= duration)
        {
            elaspedTime = elaspedTime + Time.deltaTime;
            D1950 = Mathf.Lerp(from, to, elaspedTime / duration);
            yield return null;

        }
        ScreenBlock.SetActive(false);
    }
    /// <summary>
    /// Same fade as F2010, writing D1945.
    /// </summary>
    IEnumerator F1945(float from, float to, float duration)
    {
        ScreenBlock.SetActive(true);
        float elaspedTime = 0f;

        while (elaspedTime <= duration)
        {
            elaspedTime = elaspedTime + Time.deltaTime;
            D1945 = Mathf.Lerp(from, to, elaspedTime / duration);
            yield return null;

        }
        ScreenBlock.SetActive(false);
    }
    /// <summary>
    /// Same fade as F2010, writing D1940.
    /// </summary>
    IEnumerator F1940(float from, float to, float duration)
    {
        ScreenBlock.SetActive(true);
        float elaspedTime = 0f;

        while (elaspedTime <= duration)
        {
            elaspedTime = elaspedTime + Time.deltaTime;
            D1940 = Mathf.Lerp(from, to, elaspedTime / duration);
            yield return null;

        }
        ScreenBlock.SetActive(false);
    }
    /// <summary>
    /// Same fade as F2010, writing D1930.
    /// </summary>
    IEnumerator F1930(float from, float to, float duration)
    {
        ScreenBlock.SetActive(true);
        float elaspedTime = 0f;

        while (elaspedTime <= duration)
        {
            elaspedTime = elaspedTime + Time.deltaTime;
            D1930 = Mathf.Lerp(from, to, elaspedTime / duration);
            yield return null;

        }
        ScreenBlock.SetActive(false);
    }
    /// <summary>
    /// Same fade as F2010, writing D1880.
    /// </summary>
    IEnumerator F1880(float from, float to, float duration)
    {
        ScreenBlock.SetActive(true);
        float elaspedTime = 0f;

        while (elaspedTime <= duration)
        {
            elaspedTime = elaspedTime + Time.deltaTime;
            D1880 = Mathf.Lerp(from, to, elaspedTime / duration);
            yield return null;

        }
        ScreenBlock.SetActive(false);
    }
    /// <summary>
    /// Same fade as F2010, writing D1850.
    /// </summary>
    IEnumerator F1850(float from, float to, float duration)
    {
        ScreenBlock.SetActive(true);
        float elaspedTime = 0f;

        while (elaspedTime <= duration)
        {
            elaspedTime = elaspedTime + Time.deltaTime;
            D1850 = Mathf.Lerp(from, to, elaspedTime / duration);
            yield return null;

        }
        ScreenBlock.SetActive(false);
    }
}
