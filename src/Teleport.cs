/*
 * Moves the object tagged Player to the position of Whereto when Moveposition is called.
 */
using UnityEngine;

public class Teleport : MonoBehaviour
{
    private GameObject Player;
    public GameObject Whereto;

    public void Moveposition()
    {
        Player = GameObject.FindGameObjectWithTag("Player");
        Player.transform.position = Whereto.transform.position;
    }

}
