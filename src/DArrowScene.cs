/*
 * Turns a clickable arrow into a scene jump. On each left click, Update casts a ray from the main
 * camera through the cursor. If the first collider hit is Arrow, it stores the destination tag,
 * decade and camera yaw in the PositionTrack singleton, loads scene SceneNo by build index and
 * switches the background music. Relocate reads the stored values in the loaded scene.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

public class DArrowScene : MonoBehaviour
{
    public int SceneNo;
    /// <summary>
    /// Tag of the spawn point that Relocate moves the player to.
    /// </summary>
    public string Whereto;
    public int WhichDecade;
    /// <summary>
    /// Yaw in degrees that Relocate writes to the main camera's local rotation.
    /// </summary>
    public float LookWhere;

    public GameObject Arrow;
    
    private GameObject Player;


   


    protected PositionTrack Script;

    private GameObject Music;

    public bool BroadgateY_MarketN;
    

    IEnumerator TransLoc()
    {
        yield return new WaitForSeconds(0.2f);

        
        PositionTrack.instance.GoingWhere = Whereto;
        PositionTrack.instance.WhichDecade = WhichDecade;
        PositionTrack.instance.LookWhere = LookWhere;

        SceneManager.LoadScene(SceneNo);

        yield return null;

        Debug.Log("TransLoc Enumerator enabled");
    }

    private void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            RaycastHit hit;
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            if (Physics.Raycast(ray, out hit))
            {

                if (hit.collider.gameObject == Arrow)
                {
                    PositionTrack.instance.GoingWhere = Whereto;
                    PositionTrack.instance.WhichDecade = WhichDecade;
                    PositionTrack.instance.LookWhere = LookWhere;
                    
                    // LoadScene takes effect at the end of the frame, so the music lookups below
                    // still run in this scene.
                    SceneManager.LoadScene(SceneNo);

                    Debug.Log("BIG HIT");
                    Player = GameObject.FindGameObjectWithTag("Player");
                    
                    // The two checks are complementary: true stops the music, false plays the
                    // background track.
                    if (!BroadgateY_MarketN)
                    {
                        Music = GameObject.FindGameObjectWithTag("BGMUSIC");
                        var MusicSC = Music.GetComponent<MusicControl>();
                        MusicSC.MusicBackground();
                    }
                    if (BroadgateY_MarketN)
                    {
                        Music = GameObject.FindGameObjectWithTag("BGMUSIC");
                        var MusicSC = Music.GetComponent<MusicControl>();
                        MusicSC.MusicNull();
                    }
                }
            }
        }
    }
}
