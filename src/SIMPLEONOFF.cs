/*
 * Switches the assigned object on or off and does nothing when none is assigned; Q1940OnOff
 * switches it on only when the PlayerPrefs key "1940" holds 1.
 */
using UnityEngine;

public class SIMPLEONOFF : MonoBehaviour
{
    public GameObject ThisObject;

    public void TurnON()
    {
        if (ThisObject == null)
        {
            return;
        }

        ThisObject.SetActive(true);
    }

    public void TurnOff()
    {
        if (ThisObject == null)
        {
            return;
        }

        ThisObject.SetActive(false);
    }

    public void Q1940OnOff()
    {
        // A missing key reads as 0, so nothing happens until 1 is saved.
        if (PlayerPrefs.GetInt("1940") == 1)
        {
            if (ThisObject == null)
            {
                return;
            }

            ThisObject.SetActive(true);
        }
    }

}
