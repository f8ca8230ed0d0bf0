using UnityEngine;

/// <summary>
/// The method name is lowercase, so Unity never calls it as Awake and this object is not kept
/// between scenes.
/// </summary>
public class DonotDestroyThis : MonoBehaviour
{
    
    private void awake()
    {
        DontDestroyOnLoad(gameObject);
    }
}
