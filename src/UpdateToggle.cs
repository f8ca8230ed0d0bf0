/*
 * Each frame, sets the slider to 0 when Finger is 1, and to 1 when Finger is 0 or unset.
 */
using UnityEngine;
using UnityEngine.UI;

public class UpdateToggle : MonoBehaviour
{
    public Slider WithOrAgainst;

    private void Update()
    {
        if (PlayerPrefs.GetInt("Finger") == 1)
        {
            WithOrAgainst.value = 0;
        }

        if (PlayerPrefs.GetInt("Finger") == 0)
        {
            WithOrAgainst.value = 1;
        }
    }
}
