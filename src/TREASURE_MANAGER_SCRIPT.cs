/*
 * Runs a three-chest pick game, either as the slots minigame or as an hourly reward. choose_win
 * opens the picked chest, decides win or loss, and then uses Invoke by method name to schedule the
 * follow-up work: reveals of the other chests' amounts, a second-chance offer, or end_game.
 * Instance fields carry state between these calls. Most important is hourly_win_nahoda, which
 * choose_win sets and end_game later reads so that it credits the same amount that was shown.
 * end_game adds any winnings to the money stored in PlayerPrefs and always fades the game out.
 */
using UnityEngine;

public class TREASURE_MANAGER_SCRIPT : MonoBehaviour
{
    /// <summary>
    /// Despite the prefab names, these are sprites swapped onto a chest's SpriteRenderer when it
    /// opens, one for a win and one for a loss.
    /// </summary>
    public Sprite chest_opened_gold_prefab;
    public Sprite chest_opened_nothing_prefab;

    /// <summary>
    /// choose_win uses up one opening per accepted pick and ignores picks at zero. With the default
    /// of 1, only one pick gets through unless the count is raised before the next call.
    /// </summary>
    public int number_of_openings = 1; // kolko moze otvorit truhiel
    public int timer;
    public bool opened_second_chest;

    /// <summary>
    /// Holds 0, 1 or 2 after an hourly win, meaning 2500, 1500 or 1000 coins. It stays -1
    /// otherwise, and end_game credits nothing in the hourly branch while it is -1.
    /// </summary>
    public int hourly_win_nahoda = -1;
    public bool game_as_hourly_reward; // ak je to hourly reward a nie main game
    /// <summary>
    /// Amounts passed to delay_open_specialN, kept here because a method invoked by name cannot
    /// take arguments.
    /// </summary>
    private int win_other1 = -1;
    private int win_other2 = -1;
    private int win_other3 = -1;
    /// <summary>
    /// Delay for the next scheduled reveal. It grows by 0.25 s each time one is scheduled, so two
    /// reveals land at 0.9 s and 1.15 s. It is never reset on this instance.
    /// </summary>
    private float sdelay = 0.9f;

    // Use this for initialization
    void Start()
    {
        // The prize shown is the stored risk level times the treasure multiplier. end_game parses
        // this same text back as the amount to credit, so it must stay a plain integer.
        GameObject.Find("win_txt").GetComponent<TextMesh>().text = "" + (PlayerPrefs.GetInt("MINIGAME_CURRENT_RISK_LEVEL") * SLOTS.MINIGAME_TREASURE_WIN_MULTIPLIER);
    }

    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// The three delay_open_specialN methods differ only in which chest and field they use. Each
    /// stores the amount and schedules its matching method, whose name string must match exactly
    /// for Invoke to find it.
    /// </summary>
    public void delay_open_special1(int a)
    {
        this.win_other1 = a;
        Invoke("delay_open_special1_", (this.sdelay));
        this.sdelay += 0.25f;
    }
    public void delay_open_special2(int a)
    {
        this.win_other2 = a;
        Invoke("delay_open_special2_", (this.sdelay));
        this.sdelay += 0.25f;
    }
    public void delay_open_special3(int a)
    {
        this.win_other3 = a;
        Invoke("delay_open_special3_", (this.sdelay));
        this.sdelay += 0.25f;
    }

    public void delay_open_special1_()
    {
        // Spawns the amount popup above the chest (+1 in y) and at 10.5 lower z than the chest, so
        // it draws in front of it.
        ALL.pom_obj = (GameObject)Instantiate(Camera.main.GetComponent<SLOTS>().reward_boom_prefab, GameObject.Find("chest1").transform.position + new Vector3(0, 1f, -10.5f), new Quaternion());
        ALL.pom_obj.GetComponent<TextMesh>().text = "" + this.win_other1;
        ALL.pom_obj.GetComponent<UpAndFade>().move_up = 0.0125f;
        ALL.pom_obj.transform.localScale *= 1.2f;
        // Mixes two parts red with one part yellow, which gives about (1, 0.31, 0.005), an
        // orange-red.
        ALL.pom_obj.GetComponent<TextMesh>().color = (Color.red*2 + Color.yellow) / 3;

        // Setting state 1 on the chest's scale_by_state marks this chest as revealed.
        GameObject.Find("chest1").GetComponent<scale_by_state>().enabled = true;
        GameObject.Find("chest1").GetComponent<scale_by_state>().state = 1;
    }
    public void delay_open_special2_()
    {
        ALL.pom_obj = (GameObject)Instantiate(Camera.main.GetComponent<SLOTS>().reward_boom_prefab, GameObject.Find("chest2").transform.position + new Vector3(0, 1f, -10.5f), new Quaternion());
        ALL.pom_obj.GetComponent<TextMesh>().text = "" + this.win_other2;
        ALL.pom_obj.GetComponent<UpAndFade>().move_up = 0.0125f;
        ALL.pom_obj.transform.localScale *= 1.2f;
        ALL.pom_obj.GetComponent<TextMesh>().color = (Color.red * 2 + Color.yellow) / 3;

        GameObject.Find("chest2").GetComponent<scale_by_state>().enabled = true;
        GameObject.Find("chest2").GetComponent<scale_by_state>().state = 1;
    }
    public void delay_open_special3_()
    {
        ALL.pom_obj = (GameObject)Instantiate(Camera.main.GetComponent<SLOTS>().reward_boom_prefab, GameObject.Find("chest3").transform.position + new Vector3(0, 1f, -10.5f), new Quaternion());
        ALL.pom_obj.GetComponent<TextMesh>().text = "" + this.win_other3;
        ALL.pom_obj.GetComponent<UpAndFade>().move_up = 0.0125f;
        ALL.pom_obj.transform.localScale *= 1.2f;
        ALL.pom_obj.GetComponent<TextMesh>().color = (Color.red * 2 + Color.yellow) / 3;

        GameObject.Find("chest3").GetComponent<scale_by_state>().enabled = true;
        GameObject.Find("chest3").GetComponent<scale_by_state>().state = 1;
    }


    /// <summary>
    /// index is 1 to 3 and picks both the object "chest"+index and the button
    /// "button_chest_"+index.
    /// </summary>
    public void choose_win(int index)
    {
        if (this.number_of_openings > 0)
        {
            this.number_of_openings -= 1;
        }
        else
        {
            return;
        }

        // The integer form of Random.Range leaves out the upper bound, so this is 1, 2 or 3, and a
        // pick in the main game wins one time in three.
        int nahoda = UnityEngine.Random.Range(1, 4);

        // In hourly mode the condition is always true, so every accepted pick wins and only the
        // amount is random.
        if ((index == nahoda) || game_as_hourly_reward) // VYHRALA (toto musi vracat peniazky)
        {
            GameObject.Find("chest" + index).GetComponent<SpriteRenderer>().sprite = chest_opened_gold_prefab;
            Instantiate(ALL.SLOTS_LINK.reward_jackpot_prefab, GameObject.Find("chest" + index).transform.position, new Quaternion());


            // peniaze pri vyhre z hourly
            if (game_as_hourly_reward)
            {
                // Gives 0, 1 or 2. Each branch shows one amount on the picked chest and reveals
                // the other two amounts on the other chests. For example, a 1500 pick on chest 2
                // shows 1000 on chest 1 and 2500 on chest 3.
                hourly_win_nahoda = UnityEngine.Random.Range(0, 3);
                if (hourly_win_nahoda == 0)
                {
                    ALL.pom_obj = (GameObject)Instantiate(Camera.main.GetComponent<SLOTS>().reward_boom_prefab, GameObject.Find("chest" + index).transform.position + new Vector3(0, -3f, -10.5f), new Quaternion());
                    ALL.pom_obj.GetComponent<TextMesh>().text = "" + 2500;
                    ALL.pom_obj.GetComponent<UpAndFade>().move_up = 0.005f;
                    // Only the 2500 popup sets alpha_multiply, so its fade differs from the 1500
                    // and 1000 popups.
                    ALL.pom_obj.GetComponent<UpAndFade>().alpha_multiply = 0.005f;
                    ALL.pom_obj.transform.localScale *= 1.8f;
                    if (index == 1)
                    {
                        delay_open_special2(1000);
                        delay_open_special3(1500);
                    }
                    if (index == 2)
                    {
                        delay_open_special1(1000);
                        delay_open_special3(1500);
                    }
                    if (index == 3)
                    {
                        delay_open_special1(1000);
                        delay_open_special2(1500);
                    }
                }else
                if (hourly_win_nahoda == 1)
                {
                    ALL.pom_obj = (GameObject)Instantiate(Camera.main.GetComponent<SLOTS>().reward_boom_prefab, GameObject.Find("chest" + index).transform.position + new Vector3(0, -3f, -10.5f), new Quaternion());
                    ALL.pom_obj.GetComponent<TextMesh>().text = "" + 1500;
                    ALL.pom_obj.GetComponent<UpAndFade>().move_up = 0.005f;
                    ALL.pom_obj.transform.localScale *= 1.8f;
                    if (index == 1)
                    {
                        delay_open_special2(1000);
                        delay_open_special3(2500);
                    }
                    if (index == 2)
                    {
                        delay_open_special1(1000);
                        delay_open_special3(2500);
                    }
                    if (index == 3)
                    {
                        delay_open_special1(1000);
                        delay_open_special2(2500);
                    }
                }else
                if (hourly_win_nahoda == 2)
                {
                    ALL.pom_obj = (GameObject)Instantiate(Camera.main.GetComponent<SLOTS>().reward_boom_prefab, GameObject.Find("chest" + index).transform.position + new Vector3(0, -3f, -10.5f), new Quaternion());
                    ALL.pom_obj.GetComponent<TextMesh>().text = "" + 1000;
                    ALL.pom_obj.GetComponent<UpAndFade>().move_up = 0.005f;
                    ALL.pom_obj.transform.localScale *= 1.8f;
                    if (index == 1)
                    {
                        delay_open_special2(2500);
                        delay_open_special3(1500);
                    }
                    if (index == 2)
                    {
                        delay_open_special1(2500);
                        delay_open_special3(1500);
                    }
                    if (index == 3)
                    {
                        delay_open_special1(2500);
                        delay_open_special2(1500);
                    }
                }

                // Coin spread is triggered here when the chest opens, and again in end_game.
                ALL.FX_MANAGER_LINK.mince_spread_zo_stredu = true;
            }


            // ---------------- koniec hry pri vyhre
            Invoke("end_game_suc_delayed", 3f);

            // ---------------- nastav hodnoty
            Button.setAllButtonsInMainHangarActive("button_chest_" + 1, false);
            // A win turns off all three chest buttons, so no more picks can be made while the 3 s
            // end delay runs.
            Button.setAllButtonsInMainHangarActive("button_chest_" + 2, false);
            Button.setAllButtonsInMainHangarActive("button_chest_" + 3, false);

        }else // PREHRAL
        {
            // On a loss, only the picked chest's button is turned off, so the other chests stay
            // open for the second try.
            Instantiate(ALL.SLOTS_LINK.reward_boom_prefab, GameObject.Find("chest" + index).transform.position, new Quaternion());
            GameObject.Find("chest" + index).GetComponent<SpriteRenderer>().sprite = chest_opened_nothing_prefab;

            // The first loss on this instance offers an extra chest after 1.4 s. Any later loss
            // ends the game with no reward.
            if (!this.opened_second_chest)
            {
                this.opened_second_chest = true;
                Invoke("delayed_extra_chest", 1.4f); // nič si nevyhral ale máš druhý pokus
            }else
            {
                Invoke("end_game_suc_failed", 1.4f); // druhy pokus uz bol, koniec hry bez vyhry
            }

            // ---------------- nastav hodnoty
            Button.setAllButtonsInMainHangarActive("button_chest_" + index, false);
        }


    }

    /// <summary>
    /// These wrappers exist because Invoke calls by name and cannot pass end_game's bool.
    /// </summary>
    public void end_game_suc_delayed()
    {
        this.end_game(true);
    }

    public void end_game_suc_failed()
    {
        this.end_game(false);
    }

    /// <summary>
    /// A false or default argument skips all crediting and only fades the game out.
    /// </summary>
    public void end_game(bool successfull=false)
    {
        if (successfull)
        {
            if (game_as_hourly_reward)
            {
                // Credits the amount matching the popup chosen in choose_win: index 0 is 2500, 1
                // is 1500 and 2 is 1000.
                if (hourly_win_nahoda == 0)
                {
                    ALL.FX_MANAGER_LINK.hourly_treasure_game_reward_fx_cislo = "" + 2500;
                    PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + 2500);
                }else
                if (hourly_win_nahoda == 1)
                {
                    ALL.FX_MANAGER_LINK.hourly_treasure_game_reward_fx_cislo = "" + 1500;
                    PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + 1500);
                }else
                if (hourly_win_nahoda == 2)
                {
                    ALL.FX_MANAGER_LINK.hourly_treasure_game_reward_fx_cislo = "" + 1000;
                    PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + 1000);
                }
                ALL.FX_MANAGER_LINK.hourly_treasure_game_reward_fx = true;
            }else // just game reward from slots
            {
                ALL.FX_MANAGER_LINK.treasure_game_reward_fx = true;
                // Reads the prize back from win_txt, set in Start, both for the effect label and
                // as the coins added below.
                ALL.FX_MANAGER_LINK.treasure_game_reward_fx_cislo = GameObject.Find("win_txt").GetComponent<TextMesh>().text;

                // pripocitaj vyhru z textu win_txt k peniazom
                PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + int.Parse(GameObject.Find("win_txt").GetComponent<TextMesh>().text));
            }

            
            ALL.FX_MANAGER_LINK.mince_spread_zo_stredu = true;
            SLOTS.refresh_money();
        }


        // Runs for both outcomes, so every finished game fades out, whether or not it paid
        // anything.
        GameObject.Find("TREASURE_GAME").GetComponent<colorGoTo_all_sprites_inside>().enabled = true; // fade
    }

	// action extra chest funkcia volana oneskorene na spustenie druheho pokusu
	public void delayed_extra_chest()
    {
        ALL.ZAPNI_VYPNI_BLUR_LINK.zapni_blur = true;
        
        // objekt na aktivaciu
        GameObject.Find("ACTION_EXTRA_CHEST").GetComponent<scale_by_state>().state = 1;
    }



}
