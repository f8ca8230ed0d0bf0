/*
 * Passes the URL field to Application.OpenURL whenever urlLinkOrWeb is called.
 */
using UnityEngine;
using UnityEngine.UI;

public class LaunchURL : MonoBehaviour
{
    public string URL;

    public void urlLinkOrWeb()
    {
        Application.OpenURL(URL);
    }
}
