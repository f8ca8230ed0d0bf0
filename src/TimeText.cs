/*
 * Sets the assigned Text to whatever word changeWord receives.
 */
using UnityEngine;
using UnityEngine.UI;

public class TimeText : MonoBehaviour
{
    public Text textshowed;


    public void changeWord(string Word)
    {
        textshowed.text = Word;
    }
}
