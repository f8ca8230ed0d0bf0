/*
 * Drives a special area from trigger events. Entering sets the time and place labels on the WTFAI
 * object, hides Arrows, shows InfoOn and starts the info sequence and sky reset. While inside, it
 * shows the buttons, swaps the skybox, requests the 1940s snapshot and locks the main controls.
 * Leaving hides the buttons, re-enables the time and main controls and moves the music to the
 * 1930s snapshot.
 */
using UnityEngine;

public class SpecialOnOff : MonoBehaviour
{
    public GameObject ButtonHolder;
    public Material Skychange;
    public string PlaceName;
    public string TimePeriod;
    public GameObject InfoOn;
    private GameObject Music;
    public GameObject TimeControls;
    public GameObject MainControls;
    public GameObject Arrows;
    public GameObject InfoSequence;

    private void OnTriggerStay(Collider other)
    {

        // OnTriggerStay runs on every physics step while something is inside, so all of this is
        // reapplied each step, including a fresh tag search and another 1940s transition.
        ButtonHolder.SetActive(true);
        RenderSettings.skybox = Skychange;
        Music = GameObject.FindGameObjectWithTag("BGMUSIC");
        Music.GetComponent<MusicControl>().Music1940();
        TimeControls.SetActive(false);
        MainControls.GetComponent<CanvasGroup>().interactable = false;
    }


    private void OnTriggerEnter(Collider other)
    {
        PlaceText PlaceSC = GameObject.FindGameObjectWithTag("WTFAI").GetComponent<PlaceText>();
        TimeText TimeSC = GameObject.FindGameObjectWithTag("WTFAI").GetComponent<TimeText>();
        TimeSC.changeWord(TimePeriod);
        PlaceSC.ChangeWord(PlaceName);
        Arrows.SetActive(false);
        InfoOn.SetActive(true);
        InfoSequence.GetComponent<Special_Info_Sequence>().Info1s();
        InfoSequence.GetComponent<TwoBlend>().RestSky();
    }


    private void OnTriggerExit(Collider other)
    {
        ButtonHolder.SetActive(false);
        Music = GameObject.FindGameObjectWithTag("BGMUSIC");
        Music.GetComponent<MusicControl>().Music1930();
        TimeControls.SetActive(true);
        MainControls.GetComponent<CanvasGroup>().interactable = true;
    }
}
