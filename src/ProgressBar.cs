/*
 * While isOn and below 100, raises currentPercent by speed per second, and each frame shows it as
 * an Image fill and a percent label.
 */
using UnityEngine;
using UnityEngine.UI;

public class ProgressBar : MonoBehaviour
{
    [Header("OBJECTS")]
    public Transform loadingBar;
    public Transform textPercent;

    [Header("VARIABLES (IN-GAME)")]
    public bool isOn;
    [Range(0, 100)]
    public float currentPercent;
    [Range(0, 100)]
    public int speed;



    // Update is called once per frame
    void Update()
    {
        if (currentPercent < 100 && isOn)
        {
            // The last step can overshoot 100; for example, 99.5 + 50 × 0.02 = 100.5.
            currentPercent += speed * Time.deltaTime;
        }

        loadingBar.GetComponent<Image>().fillAmount = currentPercent / 100;
        // The int cast truncates, so 99.9 shows as 99%.
        textPercent.GetComponent<Text>().text = ((int)currentPercent).ToString("F0") + "%";
    }
}
