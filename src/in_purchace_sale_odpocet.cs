/*
 * Counts down a limited-time sale in fixed-update ticks, shows the remaining time, and hides the
 * sale banner when time runs out.
 */
using UnityEngine;

public class in_purchace_sale_odpocet : MonoBehaviour
{
    private int time;
    private int fps;
    TextMesh tm;

    public void Odpocitaj(int _time)
    {
        // Starts only if the stored LAST_OPENED_SALE flag is nonzero or a countdown is already
        // running, and it clears the flag.
        if (PlayerPrefs.GetInt("LAST_OPENED_SALE") != 0 || this.time > 0) // ak si prisiel do sklepu cez sale nema relevanciu ze sa pre istotu este raz odpocita ak si klikol
        {
            PlayerPrefs.SetInt("LAST_OPENED_SALE", 0);

            fps = 45;
            // A running countdown is never restarted, so calling this again does not extend it.
            // For example, _time 60 gives 2700 ticks.
            if (this.time <= 0)
            {
                time = _time * fps;
            }

            Button.setAllButtonsInMainHangarActive("SALE_TIME_LIMITED_ACTION_IN_PURCHACE", true);

            this.tm = transform.Find("txt").GetComponent<TextMesh>();
        }
    }

    void FixedUpdate()
    {
        if (this.time > 0)
        {
            this.time--;
            tm.text = ""+ALL.time_prepocet_budikovy_ale_minuty_max(this.time / fps);

            if (this.time <= 0)
            {
                Ukonci();
            }
        }
    }


    public void Ukonci()
    {
        this.time = -1;
        Button.setAllButtonsInMainHangarActive("SALE_TIME_LIMITED_ACTION_IN_PURCHACE", false);
    }
}
