/*
 * Places the player when a scene loads, using the values PositionTrack carried over. Awake reads
 * the destination tag and yaw, moves Player to the object carrying that tag, and sets the main
 * camera's local yaw with pitch and roll at 0. Start, which runs after every Awake in the scene,
 * reads the decade and calls the matching Tour method on the DecadeSwitch tagged TourDecades.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Relocate : MonoBehaviour
{
    
    private GameObject PositionTrack;
    private GameObject Player;
    private GameObject PointTo;
    private GameObject MainCamera;
    private GameObject TourDecades;
    private GameObject PlayerMenu;

    private string ToGoWhere;
    private int ToDecade;
    private string WhichPlace;
    private string WhichTime;
    private float LookWhere = 0;

    private void Awake()
    {
        ToGoWhere = GameObject.FindGameObjectWithTag("PositionTrack").GetComponent<PositionTrack>().GoingWhere;
        
        LookWhere = GameObject.FindGameObjectWithTag("PositionTrack").GetComponent<PositionTrack>().LookWhere;

        // The stored string is used as a tag, so each spawn point needs a tag of exactly that
        // name, such as the default Position1.
        PointTo = GameObject.FindGameObjectWithTag(ToGoWhere);

        Player = GameObject.FindGameObjectWithTag("Player");

        MainCamera = GameObject.FindGameObjectWithTag("MainCamera");

        MainCamera.transform.localEulerAngles = new Vector3(0, LookWhere, 0);

        Player.transform.position = PointTo.transform.position;
    }

    private void Start()
    {
        ToDecade = GameObject.FindGameObjectWithTag("PositionTrack").GetComponent<PositionTrack>().WhichDecade;

        var ButtonSC = GameObject.FindGameObjectWithTag("TourDecades").GetComponent<DecadeSwitch>();

        // Decades other than 1850, 1880, 1930, 1940, 1945, 1950 and 2010 call no Tour method.
        if (ToDecade == 1850)
        {
            ButtonSC.Tour1850s();
        }
        if (ToDecade == 1880)
        {
            ButtonSC.Tour1880s();
        }
        if (ToDecade == 1930)
        {
            ButtonSC.Tour1930s();
        }
        if (ToDecade == 1940)
        {
            ButtonSC.Tour1940s();
        }
        if (ToDecade == 1945)
        {
            ButtonSC.Tour1945s();
        }
        if (ToDecade == 1950)
        {
            ButtonSC.Tour1950s();
        }
        if (ToDecade == 2010)
        {
            ButtonSC.Tour2010s();
        }
        if (ToDecade == 1880)
        {
            ButtonSC.Tour1880s();
        }
    }
}
