/*
 * Counts 420 fixed ticks, shown as whole seconds, and then sends the tap money reward once.
 */
using UnityEngine;

public class tap_money_claim : MonoBehaviour
{
    private int timer = 420;

    private void Awake()
    {
        // Resets the stored tap_money value to 0 as soon as this object wakes.
        PlayerPrefs.SetInt("tap_money", 0);
    }

    // Update is called once per frame
    void FixedUpdate()
    {
        if (timer > 0)
        {
            timer--;
        }
        transform.Find("txt_time").GetComponent<TextMesh>().text = "TIME " + (int)(timer / 60f) + " SEC";

        if (timer == 0)
        {
            // Setting -1 keeps this block from running again. The display stays at "TIME 0 SEC",
            // because -1/60 truncates to 0.
            timer = -1;
            GetComponent<FX_CONTINUITY>().enabled = true;
            Button.min_time_to_press_any_button_again = 60;
            ALL.FX_MANAGER_LINK.tap_money_reward_fx = true; // odoslanie
        }
    }
}
