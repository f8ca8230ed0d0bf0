using UnityEngine;

/// <summary>
/// A single tracker kept across scene loads that carries the travel target into the next scene.
/// </summary>
public class PositionTrack : MonoBehaviour
{
    

    public static PositionTrack instance = null;

    public string GoingWhere;
    public int WhichDecade;
    public float LookWhere;

    

    private void Awake()
    {
        if (instance == null)
        {
            DontDestroyOnLoad(gameObject);
            instance = this;
        }
        else if(instance != null)
        {
            // Duplicates from scenes loaded later are switched off at once, so a tag lookup finds
            // only the kept tracker, and removed at the end of the frame.
            gameObject.SetActive(false);
            Destroy(gameObject);
            return;
        }

        // Applies to the first instance only, giving the starting point: Position1, 1880, looking
        // at 90 degrees.
        GoingWhere = "Position1";
        WhichDecade = 1880;
        LookWhere = 90;
    }
}
