/*
 * Writes the destination name, decade and LookWhere onto the shared PositionTrack instance, then
 * loads scene SceneNo. TransLoc does the same after a 0.2 second wait.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class TourDestination : MonoBehaviour
{
    public int SceneNo;
    public string Whereto;
    public int WhichDecade;
    public float LookWhere;

    //position tracking
    protected PositionTrack Script;


    IEnumerator TransLoc()
    {
        //send Player to the right location
        yield return new WaitForSeconds(0.2f);
        // These are set before LoadScene so the loaded scene can read them, as Wakeup does with
        // GoingWhere.
        PositionTrack.instance.GoingWhere = Whereto;
        PositionTrack.instance.WhichDecade = WhichDecade;
        PositionTrack.instance.LookWhere = LookWhere;
        SceneManager.LoadScene(SceneNo);

        yield return null;
        Debug.Log("TransLoc Enumerator enabled");
    }


    public void TansLocFADE()
    {
        // This is the same sequence as TransLoc, but with no delay; LoadScene then swaps scenes.
        PositionTrack.instance.GoingWhere = Whereto;
        PositionTrack.instance.WhichDecade = WhichDecade;
        PositionTrack.instance.LookWhere = LookWhere;
        SceneManager.LoadScene(SceneNo);
    }
}
