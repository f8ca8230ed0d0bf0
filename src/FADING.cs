/*
 * Starts the fade-out animation by setting the animator's FadeOUT bool to true.
 */
using UnityEngine;

public class FADING : MonoBehaviour
{
    public Animator Fadethis;

    public void PLAYFADE()
    {
        Fadethis.SetBool("FadeOUT", true);
    }

}
