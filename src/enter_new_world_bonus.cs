using UnityEngine;

public class enter_new_world_bonus : MonoBehaviour {

    // Update is called once per frame
    void FixedUpdate()
    {
        // Runs only on every 71st shared timer step.
        if (ALL.timer % 71 == 0)
        {
            if (GameObject.FindObjectOfType<SLOT_WORLDS_MANAGER>().new_world_unlocked_on_change_sprite != null)
            {
                // State 2 while the forced bonus button is visible, otherwise state 1. The
                // resolution offset is then applied again.
                if (GameObject.Find("button_forced_bonus_adv").GetComponent<SpriteRenderer>().enabled) // ak je sprite renderer aktivovany tak je to ze je aktivovany aj objekt
                {
                    GetComponent<goTo2>().state = 2;
                }
                else
                {
                    GetComponent<goTo2>().state = 1;
                }

                // resolution fix
                GetComponent<screen_resolution_POSITION_FIX>().proces();
            }
        }
    }
}
