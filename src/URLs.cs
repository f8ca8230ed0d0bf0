/*
 * Website passes whatever address string it receives to Application.OpenURL.
 */
using UnityEngine;
using UnityEngine.UI;


public class URLs : MonoBehaviour

{
    public void Website(string WebAddress)
    {

        Application.OpenURL(WebAddress);
    }

}
