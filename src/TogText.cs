/*
 * Each frame, shows WithSiwpe for Finger 1 and AgainstSwipe for Finger 0 or an unset key; other
 * values leave both unchanged.
 */
using UnityEngine;

public class TogText : MonoBehaviour
{
    public GameObject WithSiwpe;
    public GameObject AgainstSwipe;

    void Update()
    {
        if (PlayerPrefs.GetInt("Finger") == 1)
        {
            WithSiwpe.SetActive(true);
            AgainstSwipe.SetActive(false);
        }

        if (PlayerPrefs.GetInt("Finger") == 0)
        {

            WithSiwpe.SetActive(false);
            AgainstSwipe.SetActive(true);
        }
    }
}
