/*
 * While a collider stays in this trigger, sets the scene skybox and shows ButtonHolder only while
 * ScreenBlock is inactive. Entering updates the place and time text on the object tagged WTFAI,
 * and leaving hides the buttons.
 */
using UnityEngine;

public class PointOffOn : MonoBehaviour
{
    public GameObject ButtonHolder;

    public Material Skychange;

    public string PlaceName;
    public string TimePeriod;

    public GameObject ScreenBlock;
    private void OnTriggerStay(Collider other)
    {
        RenderSettings.skybox = Skychange;

        // Rechecked every physics step, so the buttons come back once ScreenBlock is switched off.
        if (ScreenBlock.activeSelf == false)
        {
            ButtonHolder.SetActive(true);
        }
        if (ScreenBlock.activeSelf == true)
        {
            ButtonHolder.SetActive(false);
        }
    }

    private void OnTriggerEnter(Collider other)
    {
        PlaceText PlaceSC = GameObject.FindGameObjectWithTag("WTFAI").GetComponent<PlaceText>();
        TimeText TimeSC = GameObject.FindGameObjectWithTag("WTFAI").GetComponent<TimeText>();

        TimeSC.changeWord(TimePeriod);

        PlaceSC.ChangeWord(PlaceName);

    }

    private void OnTriggerExit(Collider other)
    {
        ButtonHolder.SetActive(false);
    }




}
