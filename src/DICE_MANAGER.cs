/*
 * Runs a two-dice odd-or-even minigame. Awake writes the four payout tiers into the vyhry_txt
 * labels, each being the stored risk level times a multiplier. hod_kocky throws both dice and
 * records the chosen parity in last_choose. FixedUpdate waits through check_dopad until the dice
 * settle, reads their top faces and, on a hit, advances the goTo2 state on dicewin_selected to the
 * next tier. A miss allows one extra try through delayed_extra_dice and then ends the game.
 * Reaching tier four, or a second miss, goes through end_game, which credits the highlighted
 * tier's label value only on success.
 */
using UnityEngine;

public class DICE_MANAGER : MonoBehaviour
{
    /// <summary>
    /// Latest sampled local positions of dice1 and dice2. hod_kocky seeds them at the throw and
    /// FixedUpdate refreshes them on each physics step.
    /// </summary>
    Vector3 pos1;
    Vector3 pos2;
    /// <summary>
    /// Positions from the previous physics step, kept so FixedUpdate can tell when neither die has
    /// moved.
    /// </summary>
    Vector3 _pos1;
    Vector3 _pos2;
    /// <summary>
    /// Scratch colour for changing only the alpha of a SpriteRenderer, because the colour has to be
    /// read, edited and assigned back as a whole.
    /// </summary>
    Color cc;
    /// <summary>
    /// Parity picked in the last throw. 0 wins on an odd sum and 1 on an even sum. It is -1 before
    /// any throw, and any value other than 0 or 1 never wins.
    /// </summary>
    private int last_choose = -1;
    /// <summary>
    /// Settle countdown in physics steps. FixedUpdate reads the result only when it reaches zero or
    /// below, and a value of 0 means no throw is pending.
    /// </summary>
    public int check_dopad;

    /// <summary>
    /// Set after the first miss so that the second miss ends the game instead of granting another
    /// try. Nothing in this class clears it.
    /// </summary>
    private bool used_second_dicetry;
    /// <summary>
    /// end_game later parses this label text with int.Parse as the amount to credit, so the text
    /// written here is itself the payout.
    /// </summary>
    void Awake()
    {
        GameObject.Find("vyhry_txt1").GetComponent<TextMesh>().text = "" + PlayerPrefs.GetInt("MINIGAME_CURRENT_RISK_LEVEL") * SLOTS.MINIGAME_DICES_WIN_1_MULTIPLIER;
        GameObject.Find("vyhry_txt2").GetComponent<TextMesh>().text = "" + PlayerPrefs.GetInt("MINIGAME_CURRENT_RISK_LEVEL") * SLOTS.MINIGAME_DICES_WIN_2_MULTIPLIER;
        GameObject.Find("vyhry_txt3").GetComponent<TextMesh>().text = "" + PlayerPrefs.GetInt("MINIGAME_CURRENT_RISK_LEVEL") * SLOTS.MINIGAME_DICES_WIN_3_MULTIPLIER;
        GameObject.Find("vyhry_txt4").GetComponent<TextMesh>().text = "" + PlayerPrefs.GetInt("MINIGAME_CURRENT_RISK_LEVEL") * SLOTS.MINIGAME_DICES_WIN_4_MULTIPLIER;
    }
    /// <summary>
    /// Sideways force is random within ±812.5 (250 × 3.25) and upward force is 450 to about 898
    /// (int Range 200..399 × 2.25) times multiplier, plus random torque; dice1 gets torque twice.
    /// multiplier is 1 by default and 0.3 for the automatic rethrow.
    /// </summary>
    public void hod_kocky(int type, float multiplier = 1)
    {
        GameObject.Find("dice1").GetComponent<Rigidbody>().AddForce(Random.Range(-250f, 250f) * 3.25f, Random.Range(200, 400) * 2.25f * multiplier, Random.Range(-250f, 250f) * 3.25f);
        GameObject.Find("dice1").GetComponent<Rigidbody>().AddTorque(Random.Range(-360f, 360f), Random.Range(-360, 360), Random.Range(-360f, 360f));
        GameObject.Find("dice1").GetComponent<Rigidbody>().AddTorque(Random.Range(-360f, 360f), Random.Range(-360, 360), Random.Range(-360f, 360f));

        GameObject.Find("dice2").GetComponent<Rigidbody>().AddForce(Random.Range(-250f, 250f) * 3.25f, Random.Range(200, 400) * 2.25f * multiplier, Random.Range(-250f, 250f) * 3.25f);
        GameObject.Find("dice2").GetComponent<Rigidbody>().AddTorque(Random.Range(-360f, 360f), Random.Range(-360, 360), Random.Range(-360f, 360f));


        // Restarts the settle countdown and samples start positions, so the first FixedUpdate
        // comparison is against where the dice were at the throw.
        check_dopad = 280;
        pos1 = GameObject.Find("dice1").transform.localPosition;
        pos2 = GameObject.Find("dice2").transform.localPosition;

        last_choose = type;
        // Both parity overlays are shown at alpha 0.92, then the overlay of the chosen side drops
        // to 0.5 so it differs from the other.
        Button.setAllButtonsInMainHangarActive("button_odd_numbers_dark", true);
        Button.setAllButtonsInMainHangarActive("button_even_numbers_dark", true);
        cc = GameObject.Find("button_odd_numbers_dark").GetComponent<SpriteRenderer>().color;
        cc.a = 0.92f;
        GameObject.Find("button_odd_numbers_dark").GetComponent<SpriteRenderer>().color = cc;
        cc = GameObject.Find("button_even_numbers_dark").GetComponent<SpriteRenderer>().color;
        cc.a = 0.92f;
        GameObject.Find("button_even_numbers_dark").GetComponent<SpriteRenderer>().color = cc;

        if (last_choose == 0)
        {
            cc = GameObject.Find("button_odd_numbers_dark").GetComponent<SpriteRenderer>().color;
            cc.a = 0.5f;
            GameObject.Find("button_odd_numbers_dark").GetComponent<SpriteRenderer>().color = cc;
        }
        else {
            cc = GameObject.Find("button_even_numbers_dark").GetComponent<SpriteRenderer>().color;
            cc.a = 0.5f;
            GameObject.Find("button_even_numbers_dark").GetComponent<SpriteRenderer>().color = cc;
        }
        // The end button is shown while the throw runs. A hit hides it again and a miss leaves it
        // shown.
        GameObject.Find("button_dice_end_dark").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("button_dice_end_dark").GetComponent<BoxCollider>().enabled = true;
    }

    /// <summary>
    /// Reverses the camera switch-off done by delayed_extra_dice and deactivates both parity
    /// overlays before the next throw.
    /// </summary>
    public void makeExtraDiceRoll()
    {
        GameObject.Find("DICE_CAMERA").GetComponent<Camera>().enabled = true;
        Button.setAllButtonsInMainHangarActive("button_odd_numbers_dark", false);
        Button.setAllButtonsInMainHangarActive("button_even_numbers_dark", false);

    }
    void FixedUpdate()
    {


        // The countdown drops by 1 each step and by 25 more when neither die moved since the
        // previous step (Unity's Vector3 == is approximate). Dice already at rest finish in 11
        // steps: 280 − 10 × 26 = 20, then 20 − 26 = −6. Dice that keep moving take the full 280.
        if (check_dopad > 0)
        {
            _pos1 = pos1;
            _pos2 = pos2;
            pos1 = GameObject.Find("dice1").transform.localPosition;
            pos2 = GameObject.Find("dice2").transform.localPosition;
            check_dopad--;

            if (pos1 == _pos1 && pos2 == _pos2)
                check_dopad -= 25;
            if (check_dopad <= 0)
            {
                // Drop effects spawn 0.95 units below each die every time the countdown ends,
                // including right before a rethrow.
                Instantiate(ALL.SLOTS_LINK.reward_jackpot_prefab_dice_drop, GameObject.Find("dice1").transform.position - ALL.newVector3(0, 0.95f, 0), new Quaternion());
                Instantiate(ALL.SLOTS_LINK.reward_jackpot_prefab_dice_drop, GameObject.Find("dice2").transform.position - ALL.newVector3(0, 0.95f, 0), new Quaternion());

                // A result is read only when both dice lie below local y −29.1. Otherwise the else
                // branch rethrows them at 0.3 force, which also restarts check_dopad.
                if (GameObject.Find("dice1").transform.localPosition.y < -29.1f && GameObject.Find("dice2").transform.localPosition.y < -29.1f)
                    {
                        float a = 0;
                        float b = 0;
                        float c = 0;
                        // The child marker dice_1 to dice_6 that is farthest from a point 1000
                        // units below is effectively the highest one, and its index becomes the
                        // die's value. a and b are floats, so the text reads like 3+4 = 7.
                        for (int i = 1; i <= 6; i++)
                        {
                            if (c < Vector3.Distance(GameObject.Find("dice1").transform.Find("dice_" + i).transform.position, new Vector3(0, -1000, 0)))
                            {
                                c = Vector3.Distance(GameObject.Find("dice1").transform.Find("dice_" + i).transform.position, new Vector3(0, -1000, 0));
                                a = i;
                            }
                        }

                        c = 0;
                        for (int i = 1; i <= 6; i++)
                        {
                            if (c < Vector3.Distance(GameObject.Find("dice2").transform.Find("dice_" + i).transform.position, new Vector3(0, -1000, 0)))
                            {
                                c = Vector3.Distance(GameObject.Find("dice2").transform.Find("dice_" + i).transform.position, new Vector3(0, -1000, 0));
                                b = i;
                            }
                        }

                        // An even sum shifts the result text from x 1 to x 5.25.
                        float moving_lane = 0;

                        if ((a + b) % 2 == 0)
                        {
                            moving_lane = 4.25f;
                        }
                        ALL.pom_obj = (GameObject)Instantiate(Camera.main.GetComponent<SLOTS>().reward_boom_prefab, new Vector3(1 + moving_lane, -2.4f, -78.5f), new Quaternion());
                        ALL.pom_obj.GetComponent<TextMesh>().text = a + "+" + b + " = " + (a + b);
                        ALL.pom_obj.GetComponent<SelfDestroyTimer>().odpocet = 250;
                        ALL.pom_obj.GetComponent<UpAndFade>().alpha_multiply = 0.75f;
                        ALL.pom_obj.GetComponent<UpAndFade>().move_up = 0;
                        ALL.pom_obj.GetComponent<UpAndFade>().GetComponent<TextMesh>().fontSize = 350;
                        ALL.pom_obj.GetComponent<UpAndFade>().GetComponent<TextMesh>().color = Color.white;

                        // A hit is choice 0 with an odd sum or choice 1 with an even sum. Example:
                        // choice 1 with dice 2 and 4 gives sum 6, which is even, so goTo2.state
                        // rises by one.
                        if ((last_choose == 0 && (a + b) % 2 != 0) || (last_choose == 1 && (a + b) % 2 == 0))
                        {
                            Button.setAllButtonsInMainHangarActive("button_odd_numbers_dark", false);
                            Button.setAllButtonsInMainHangarActive("button_even_numbers_dark", false);
                            GameObject.Find("dicewin_selected").GetComponent<goTo2>().state++;

                            // All four tier labels reset to light grey (three parts white, one
                            // black). Then only the label matching the new state turns
                            // yellow-green, and a state above 4 lights none.
                            GameObject.Find("vyhry_txt1").GetComponent<TextMesh>().color = ((Color.white * 3 + Color.black) / 4);
                            GameObject.Find("vyhry_txt2").GetComponent<TextMesh>().color = ((Color.white * 3 + Color.black) / 4);
                            GameObject.Find("vyhry_txt3").GetComponent<TextMesh>().color = ((Color.white * 3 + Color.black) / 4);
                            GameObject.Find("vyhry_txt4").GetComponent<TextMesh>().color = ((Color.white * 3 + Color.black) / 4);

                            if (GameObject.Find("dicewin_selected").GetComponent<goTo2>().state == 1)
                                GameObject.Find("vyhry_txt1").GetComponent<TextMesh>().color = ((Color.yellow + Color.green) / 2);

                            if (GameObject.Find("dicewin_selected").GetComponent<goTo2>().state == 2)
                                GameObject.Find("vyhry_txt2").GetComponent<TextMesh>().color = ((Color.yellow + Color.green) / 2);

                            if (GameObject.Find("dicewin_selected").GetComponent<goTo2>().state == 3)
                                GameObject.Find("vyhry_txt3").GetComponent<TextMesh>().color = ((Color.yellow + Color.green) / 2);

                            if (GameObject.Find("dicewin_selected").GetComponent<goTo2>().state == 4)
                                GameObject.Find("vyhry_txt4").GetComponent<TextMesh>().color = ((Color.yellow + Color.green) / 2);
                            // At state 4 the reward is paid at once in this same step, with no
                            // delay despite the method name.
                            if (GameObject.Find("dicewin_selected").GetComponent<goTo2>().state == 4)
                                end_game_suc_delayed();

                            GameObject.Find("button_dice_end_dark").GetComponent<SpriteRenderer>().enabled = false;
                            GameObject.Find("button_dice_end_dark").GetComponent<BoxCollider>().enabled = false;


                        }
                        else
                        {//neatrefil sa                           
                            // The first miss offers one extra try after 1.4 s. The second miss
                            // schedules end_game(false) after 1.4 s.
                            if (!used_second_dicetry)
                            {
                                used_second_dicetry = true;
                                Invoke("delayed_extra_dice", 1.4f);
                            }
                            else
                            {
                                Invoke("end_game_suc_failed", 1.4f);
                            }
                            GameObject.Find("button_dice_end_dark").GetComponent<SpriteRenderer>().enabled = true;
                            GameObject.Find("button_dice_end_dark").GetComponent<BoxCollider>().enabled = true;
                        }
                    }
                    else
                        hod_kocky(last_choose, 0.3f);
            }


        }
    }
    /// <summary>
    /// These wrappers are Invoke targets looked up by name string, so renaming them breaks the
    /// Invoke calls above.
    /// </summary>
    public void end_game_suc_delayed()
    {
        end_game(true);
    }
    public void end_game_suc_failed()
    {
        end_game(false);
    }


    /// <summary>
    /// On success the payout is the text of label vyhry_txt followed by the current state, parsed
    /// as int and added to the stored money; only states 1 to 4 name an existing label. On both
    /// outcomes the DICE_GAME fade is enabled and the dice camera is switched off.
    /// </summary>
    public void end_game(bool successfull = false)
    {
        if (successfull)
        {
            ALL.FX_MANAGER_LINK.dice_game_reward_fx = true;
            ALL.FX_MANAGER_LINK.dice_game_reward_fx_cislo = GameObject.Find("vyhry_txt" + GameObject.Find("dicewin_selected").GetComponent<goTo2>().state).GetComponent<TextMesh>().text;
            PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + int.Parse(GameObject.Find("vyhry_txt" + GameObject.Find("dicewin_selected").GetComponent<goTo2>().state).GetComponent<TextMesh>().text));
            SLOTS.refresh_money();

            ALL.FX_MANAGER_LINK.mince_spread_zo_stredu = true;
        }
        GameObject.Find("DICE_GAME").GetComponent<colorGoTo_all_sprites_inside>().enabled = true;
        GameObject.Find("DICE_CAMERA").GetComponent<Camera>().enabled = false;
    }
    /// <summary>
    /// Second-try path: turns on the blur, hides the dice camera and shows ACTION_EXTRA_DICE
    /// through scale_by_state state 1. makeExtraDiceRoll turns the camera back on.
    /// </summary>
    public void delayed_extra_dice()
    {
        ALL.ZAPNI_VYPNI_BLUR_LINK.zapni_blur = true;
        GameObject.Find("DICE_CAMERA").GetComponent<Camera>().enabled = false;
        GameObject.Find("ACTION_EXTRA_DICE").GetComponent<scale_by_state>().state = 1;
    }
}
