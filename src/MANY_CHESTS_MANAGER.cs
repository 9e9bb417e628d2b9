/*
 * Runs a pick-a-chest minigame. Each choose_box call draws 0 to 99 and turns the chest into a
 * skull, an empty chest, one of five money tiers scaled by the stored risk level, or an added
 * multiplier, while keeping running totals that print_text_win shows. A skull or the last allowed
 * opening schedules end_game. end_game pays money times multiplier unless a skull was found. If
 * that product is 800 or less and no extra chest has been used, it first offers one through
 * delayed_extra_chest.
 */
using UnityEngine;

public class MANY_CHESTS_MANAGER : MonoBehaviour
{
    public Sprite chest_opened_gold_prefab;
    public Sprite chest_opened_nothing_prefab;

    /// <summary>
    /// The payout is the product of these two totals. The multiplier starts at 1 and each
    /// multiplier chest adds 1 or 2.
    /// </summary>
    int total_money_win_so_far;
    float total_multiplier_win_so_far = 1;
    public int total_openings_maximum = 3;
    /// <summary>
    /// Counts the multiplier chests. From two on, a multiplier draw pays tier 3 money instead.
    /// </summary>
    int total_multiplier_count;
    int total_openings_count;

    /// <summary>
    /// Once this is set, choose_box ignores clicks and end_game pays nothing.
    /// </summary>
    bool death_symbol_found;

    /// <summary>
    /// Set the first time end_game defers to an extra chest, so the next end_game pays regardless
    /// of the 800 threshold.
    /// </summary>
    public bool opened_second_chest;
    /// <summary>
    /// Each chest game stores risk level 5000 in PlayerPrefs, and choose_box reads the money tiers
    /// back from there.
    /// </summary>
    public void Awake()
    {
        print_text_win();
        PlayerPrefs.SetInt("MINIGAME_CURRENT_RISK_LEVEL", 5000);

    }
    public void choose_box(GameObject obj)
    {
        // Clicks after the last allowed opening or after a skull do nothing.
        if (total_openings_count < total_openings_maximum)
        {
            if (!death_symbol_found)
            {
                ALL.pom_int = Random.Range(0, 100);
                // During the first two openings a draw under 15 is redrawn up to twice, so the
                // skull chance drops from 15% to 0.15³, about 0.34%.
                if (total_openings_count <= 1)
                {//ked este nemas otvorene  
                    if (ALL.pom_int < 15)//3 krat si pre istotu vyengeruj
                        ALL.pom_int = Random.Range(0, 100);
                    if (ALL.pom_int < 15)//3 krat si pre istotu vyengeruj
                        ALL.pom_int = Random.Range(0, 100);
                }
                // Bands of the 0–99 draw: 0–14 skull, 15–39 empty, 40–49, 50–59 and 60–69 tiers 1
                // to 3, 70–74 and 75–79 tiers 4 and 5, 80–89 multiplier +1, 90–99 multiplier +2.
                if (ALL.pom_int < 15)//cely prefarbis na cervenoooo
                {
                    no_win(obj);
                }
                else if (ALL.pom_int < 40)
                {
                    money_win(obj, 0);
                }
                else if (ALL.pom_int < 50)
                {
                    money_win(obj, PlayerPrefs.GetInt("MINIGAME_CURRENT_RISK_LEVEL") * SLOTS.MINIGAME_MANY_CHESTS_WIN_1_MULTIPLIER);
                }
                else if (ALL.pom_int < 60)
                {
                    money_win(obj, PlayerPrefs.GetInt("MINIGAME_CURRENT_RISK_LEVEL") * SLOTS.MINIGAME_MANY_CHESTS_WIN_2_MULTIPLIER);
                }
                else if (ALL.pom_int < 70)
                {
                    money_win(obj, PlayerPrefs.GetInt("MINIGAME_CURRENT_RISK_LEVEL") * SLOTS.MINIGAME_MANY_CHESTS_WIN_3_MULTIPLIER);
                }
                else if (ALL.pom_int < 75)
                {
                    money_win(obj, PlayerPrefs.GetInt("MINIGAME_CURRENT_RISK_LEVEL") * SLOTS.MINIGAME_MANY_CHESTS_WIN_4_MULTIPLIER);
                }
                else if (ALL.pom_int < 80)
                {
                    money_win(obj, PlayerPrefs.GetInt("MINIGAME_CURRENT_RISK_LEVEL") * SLOTS.MINIGAME_MANY_CHESTS_WIN_5_MULTIPLIER);
                }
                else if (ALL.pom_int < 90)
                {
                    if (total_multiplier_count < 2)
                    {
                        multiplier_win(obj, 1);
                    }
                    else if (total_multiplier_count == 2)
                    {
                        money_win(obj, PlayerPrefs.GetInt("MINIGAME_CURRENT_RISK_LEVEL") * SLOTS.MINIGAME_MANY_CHESTS_WIN_3_MULTIPLIER);
                    }
                    else if (total_multiplier_count > 2)
                    {
                        money_win(obj, PlayerPrefs.GetInt("MINIGAME_CURRENT_RISK_LEVEL") * SLOTS.MINIGAME_MANY_CHESTS_WIN_3_MULTIPLIER);
                    }
                }
                else if (ALL.pom_int <= 100)
                {
                    if (total_multiplier_count < 2)
                    {
                        multiplier_win(obj, 2);
                    }
                    else if (total_multiplier_count == 2)
                    {
                        money_win(obj, PlayerPrefs.GetInt("MINIGAME_CURRENT_RISK_LEVEL") * SLOTS.MINIGAME_MANY_CHESTS_WIN_3_MULTIPLIER);
                    }
                    else if (total_multiplier_count > 2)
                    {
                        money_win(obj, PlayerPrefs.GetInt("MINIGAME_CURRENT_RISK_LEVEL") * SLOTS.MINIGAME_MANY_CHESTS_WIN_3_MULTIPLIER);
                    }
                }
                total_openings_count++;
                print_text_win();
                // On the last opening, a total of 1200 or less with no skull ends after 1 s, and
                // anything else ends after 2 s.
                if (total_openings_count >= total_openings_maximum)
                {
                    if (!death_symbol_found && total_money_win_so_far * total_multiplier_win_so_far <= 1200)
                        Invoke("end_game", 1f);
                    else
                        Invoke("end_game", 2f);
                }
            }
        }
    }
    /// <summary>
    /// Marks the skull, tints the chest mostly red (four parts red, one grey) and schedules
    /// end_game after 1.5 s. It then moves death_symbol half a unit in front of the chest and
    /// starts its scale animation.
    /// </summary>
    public void no_win(GameObject obj)
    {
        death_symbol_found = true;
        obj.GetComponent<SpriteRenderer>().sprite = chest_opened_nothing_prefab;
        obj.GetComponent<SpriteRenderer>().color = (Color.red * 4 + Color.grey) / 5;
        Invoke("end_game", 1.5f);

        GameObject.Find("death_symbol").transform.position = obj.transform.position + ALL.newVector3(0, 0, -0.5f);
        GameObject.Find("death_symbol").GetComponent<scale_by_state>().enabled = true;
        GameObject.Find("death_symbol").GetComponent<scale_by_state>().state = 1;

        obj.GetComponent<scale_by_state>().enabled = true;
        obj.GetComponent<scale_by_state>().state = 1;
    }
    /// <summary>
    /// A zero amount shows a grey empty chest. A positive amount shows gold and a floating
    /// "+amount" text at z −80.5.
    /// </summary>
    public void money_win(GameObject obj, int money)
    {
        total_money_win_so_far += money;

        if (money > 0)
        {
            obj.GetComponent<SpriteRenderer>().sprite = chest_opened_gold_prefab;

            GameObject boom = (GameObject)Instantiate(Camera.main.GetComponent<SLOTS>().reward_boom_prefab_with_only_bigger_fx, new Vector3(obj.transform.position.x, obj.transform.position.y, -80.5f), new Quaternion());
            boom.GetComponent<TextMesh>().text = "+" + money + "\n";
            boom.GetComponent<SelfDestroyTimer>().odpocet = 450;
            boom.GetComponent<UpAndFade>().alpha_multiply = 0.8f;
            boom.GetComponent<UpAndFade>().move_up = 0.01f;
            boom.GetComponent<UpAndFade>().GetComponent<TextMesh>().fontSize = 350;

            boom.GetComponent<UpAndFade>().GetComponent<TextMesh>().color = (Color.yellow * 7 + Color.red) / 8;
        }
        else
        {
            obj.GetComponent<SpriteRenderer>().sprite = chest_opened_nothing_prefab;
            obj.GetComponent<SpriteRenderer>().color = (Color.grey);
        }
        obj.GetComponent<scale_by_state>().enabled = true;
        obj.GetComponent<scale_by_state>().state = 1;
    }

    /// <summary>
    /// The running multiplier grows by multiplier while the popup shows multiplier + 1. Example:
    /// starting at 1, a +2 chest makes the total 3 and shows 3x.
    /// </summary>
    public void multiplier_win(GameObject obj, int multiplier)
    {
        total_multiplier_count++;
        total_multiplier_win_so_far += multiplier;
        obj.GetComponent<SpriteRenderer>().sprite = chest_opened_gold_prefab;
        obj.GetComponent<SpriteRenderer>().color = (Color.yellow);

        obj.GetComponent<scale_by_state>().enabled = true;
        obj.GetComponent<scale_by_state>().state = 1;

        GameObject boom = (GameObject)Instantiate(Camera.main.GetComponent<SLOTS>().reward_boom_prefab_with_only_bigger_fx, new Vector3(obj.transform.position.x, obj.transform.position.y, -80.5f), new Quaternion());
        boom.GetComponent<TextMesh>().text = "" + (multiplier + 1) + "x\n";
        boom.GetComponent<SelfDestroyTimer>().odpocet = 450;
        boom.GetComponent<UpAndFade>().alpha_multiply = 0.8f;
        boom.GetComponent<UpAndFade>().move_up = 0.01f;
        boom.GetComponent<UpAndFade>().GetComponent<TextMesh>().fontSize = 500;
        boom.GetComponent<UpAndFade>().GetComponent<TextMesh>().color = (Color.red);

    }

    /// <summary>
    /// Shows the opening count, then the money alone while the multiplier is 1, otherwise money x
    /// multiplier = product, such as 300x3 = 900. A skull replaces this with a red "Cursed Skull".
    /// </summary>
    public void print_text_win()
    {
        GameObject.Find("win_txt").GetComponent<TextMesh>().text = "" + total_openings_count + "/" + total_openings_maximum + " Chests Opened";
        if (total_multiplier_win_so_far == 1)
        {
            GameObject.Find("win_txt2").GetComponent<TextMesh>().text = "" + total_money_win_so_far;
        }
        else
        {
            GameObject.Find("win_txt2").GetComponent<TextMesh>().text = "" + total_money_win_so_far + "x" + total_multiplier_win_so_far + " = " + (total_money_win_so_far * total_multiplier_win_so_far);
        }

        if (death_symbol_found)
        {
            GameObject.Find("win_txt2").GetComponent<TextMesh>().text = ("Cursed Skull");
            GameObject.Find("win_txt2").GetComponent<TextMesh>().color = (Color.red);
        }
    }

    /// <summary>
    /// Pays only with no skull and either an extra chest already used or a product above 800.
    /// Example: 300 × 2 = 600 first defers to an extra chest, and the next end_game pays. A product
    /// of 0 pays nothing but still fades the game.
    /// </summary>
    public void end_game()
    {
        if (!death_symbol_found)
        {
            if (opened_second_chest || total_money_win_so_far * total_multiplier_win_so_far > 800)
            {
                if (total_money_win_so_far * total_multiplier_win_so_far > 0)
                {
                    ALL.FX_MANAGER_LINK.treasure_game_reward_fx = true;
                    ALL.FX_MANAGER_LINK.treasure_game_reward_fx_cislo = "" + total_money_win_so_far * total_multiplier_win_so_far;
                    // The float product is truncated to int before it is added to the stored
                    // money.
                    PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + (int)(total_money_win_so_far * total_multiplier_win_so_far));
                    ALL.FX_MANAGER_LINK.mince_spread_zo_stredu = true;
                    SLOTS.refresh_money();
                }
                GameObject.Find("MANY_CHESTS_GAME").GetComponent<colorGoTo_all_sprites_inside>().enabled = true;
            }
            else
            {
                opened_second_chest = true;
                Invoke("delayed_extra_chest", 1.4f);
            }
        }
        else
        {
            GameObject.Find("MANY_CHESTS_GAME").GetComponent<colorGoTo_all_sprites_inside>().enabled = true;
        }
    }
    /// <summary>
    /// Turns on the blur and shows ACTION_EXTRA_CHEST through scale_by_state state 1.
    /// </summary>
    public void delayed_extra_chest()
    {
        ALL.ZAPNI_VYPNI_BLUR_LINK.zapni_blur = true;
        GameObject.Find("ACTION_EXTRA_CHEST").GetComponent<scale_by_state>().state = 1;
    }
}
