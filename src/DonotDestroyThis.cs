using UnityEngine;

/// <summary>
/// Keeps this object (such as BGMUSIC) between scenes.
/// </summary>
public class DonotDestroyThis : MonoBehaviour
{
    
    private void Awake()
    {
        DontDestroyOnLoad(gameObject);
    }
}
