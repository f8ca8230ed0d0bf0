/*
 * A component with no fields whose single method, update, has an empty body.
 */
using UnityEngine;

public class SceneHide : MonoBehaviour
{

    void update()
    {
        
    }

}
