using UnityEngine;

public class Wakeup : MonoBehaviour
{
    //use to make GMplayer spawn in itself
    public GameObject Player;
    private GameObject StartPoint;
    private string ToGoWhere;

    private void Awake()
    {
        //On the decade play back button spawn the player back to that sotp spawn!
        ToGoWhere = GameObject.FindGameObjectWithTag("PositionTrack").GetComponent<PositionTrack>().GoingWhere;        
        // GoingWhere is used as a tag name, so every spawn point's tag must match the string
        // TourDestination wrote.
        StartPoint = GameObject.FindGameObjectWithTag(ToGoWhere);
        // Running in Awake places the player before the first frame renders.
        Player.transform.position = StartPoint.transform.position;
    }

}
