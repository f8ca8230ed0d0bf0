/*
 * While any collider stays in this trigger, hides the three assigned objects on every physics
 * step; nothing here shows them again.
 */
using UnityEngine;

public class MarketPointOff : MonoBehaviour
{

    public GameObject A_inact;
    public GameObject B_inact;
    public GameObject C_inact;
    
    private void OnTriggerStay(Collider other)
    {
        A_inact.SetActive(false);
        B_inact.SetActive(false);
        C_inact.SetActive(false);
    }
}
