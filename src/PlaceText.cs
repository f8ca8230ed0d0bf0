using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the place name exactly as passed, beside TimeText's period.
/// </summary>
public class PlaceText : MonoBehaviour
{
    public Text textshowed;


    public void ChangeWord(string Word)
    {
        textshowed.text = Word;
    }
}
