/*
 * Each frame, plays the animator state named animText once the linked bar's currentPercent reaches
 * transitionAfter.
 */
using UnityEngine;
using UnityEngine.UI;

public class PBFilled : MonoBehaviour
{
    public ProgressBar proggresBar;

    [Header("SETTINGS")]
    public Animator barAnimatior;
    public string animText;
    [Range(0, 100)]
    public int transitionAfter = 50;







    // Update is called once per frame
    void Update()
    {
        if (proggresBar.currentPercent >= transitionAfter)
        {
            // Play is called again on every frame while the condition holds; with the default of
            // 50, that is from 50% onward.
            barAnimatior.Play(animText);
        }
    }
}
