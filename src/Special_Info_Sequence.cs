using UnityEngine;

/// <summary>
/// The info panels of the special viewpoint, shown one at a time.
/// </summary>
public class Special_Info_Sequence : MonoBehaviour
{
    public GameObject[] InfoPanels;

    /// <summary>
    /// Starts the sequence at its first panel and hides the others.
    /// </summary>
    public void Info1s()
    {
        for (int i = 0; i < InfoPanels.Length; i++)
        {
            InfoPanels[i].SetActive(i == 0);
        }
    }
}
