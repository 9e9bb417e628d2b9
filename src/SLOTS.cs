using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public partial class SLOTS : MonoBehaviour {

    public void tick(bool fu = false)
    {

        // Reset every frame. It is only cleared below when fu is true, so a call with fu false
        // leaves it true.
        all_items_stable = true;

        int i, money_index, item_index;
        

        // Exactly seven reels are processed. Every per-reel array and the objects named
        // slot_line_1 to slot_line_7 must have at least this many entries.
        for (i = 0; i< 7;i++)
        {

            // toto je kod na dorovnanie rychlosti jednotlivych lines na line speed max a zastavenie jednotlivych lines
            if (item_pooling_indexes[i] < poradie[i].Count - 2)
            {
                // Eases the reel toward line_speed_max by weighted averaging: new = (old * w +
                // max) / (w + 1), where w is item_line_moving_speed plus
                // item_line_moving_speed_zarazka when ZARAZKOVANIE is on. With w = 4, old = 0 and
                // max = -0.3, one frame gives -0.06 and the next gives -0.108. A larger w gives a
                // slower spin-up.
                line_speeds[i] = ( (line_speeds[i] * (item_line_moving_speed + item_line_moving_speed_zarazka*(ZARAZKOVANIE? 1:0)) ) + line_speed_max) / (item_line_moving_speed + item_line_moving_speed_zarazka * (ZARAZKOVANIE ? 1 : 0) + 1f);
            }
            else
            {

                    // Speeds are negative while the reel scrolls down. Once the reel has slowed
                    // past the threshold, it is marked as stopped, and this happens only once
                    // because line_moving is cleared. The threshold is -0.03, or -0.095 when the
                    // special-shift flag is set, so with the flag the reel counts as stopped at a
                    // higher speed.
                    if (line_speeds[i] > -0.03f + (  SPECIALNY_POSUV_MENIACI_SA_PRI_PRVOM_TOCENI_INAK_JE_VZDY_NULABODKANULATRI ? -0.065f : 0 )&& line_moving[i] == true)
                {
                    line_moving[i] = false;
                    // Stop sound request, raised once per reel per stop.
                    ALL.SOUND_MANAGER_LINK.zvuk_line = true;

                        // POPISKO DOLE: toto je na to aby sa items zarazkovali
                        // ked to bude aj pri kralovskej a zarazkach zarazkovat tak treba toto odstranit
                        // a nechat tam to bez toho ifu
                        if (ZARAZKOVANIE)
                        {

                            // Flips the remaining downward speed upward and amplifies it to make
                            // the bounce. For example, -0.02 becomes about +0.0386.
                            line_speeds[i] *= -1.93f;
                        }
                    }
                    else if (line_speeds[i] > -0.03f + ( SPECIALNY_POSUV_MENIACI_SA_PRI_PRVOM_TOCENI_INAK_JE_VZDY_NULABODKANULATRI? -0.065f : 0 ) && line_moving[i] == false &&
                            ZARAZKOVANIE == true)
                    {
                            // While stopped and bouncing, the bounce speed is trimmed by 5% each
                            // frame on top of the decay below.
                            line_speeds[i] *= 0.95f;
                    }
               
                    // Decays the speed toward zero with the same weight w: new = old * w / (w +
                    // 1). With w = 4, -0.1 becomes -0.08 and then -0.064. This runs every frame
                    // once the reel's sequence is nearly used up, whether or not the reel is
                    // already marked stopped.
                    line_speeds[i] = (line_speeds[i] * (item_line_moving_speed + item_line_moving_speed_zarazka * (ZARAZKOVANIE ? 1 : 0))) / (item_line_moving_speed + item_line_moving_speed_zarazka * (ZARAZKOVANIE ? 1 : 0) + 1f);
            }

            // POZOR !!!!!!!!!!! NASLEDOVNY IF TOTO MUSI BYT JE PODMIENENE,
            // NESMIE BYT SPUSTENE ANI PRI IDLE !!!!! A PRI KRALOVSKOM FREESPINE A PRI ZARAZKE
            if (i >= 5 && line_speeds[i] < -0.295f)
                line_speeds[i] = -0.295f;
            
            // Reels at index 5 and 6 always take reel 4's speed, so their own easing above does
            // not reach the movement.
            if (i >= 5)
                line_speeds[i] = line_speeds[4];

            // The reel object is found by name every frame, with names numbered from 1 while i
            // starts at 0.
            GameObject.Find("slot_line_" + (1 + i)).transform.Translate(0, line_speeds[i], 0);

            // A new symbol is pulled in when nothing has been placed yet, or when the last placed
            // symbol has scrolled below ITEMS_SPAWN.
            if (last_item_objects[i] == null || last_item_objects[i].transform.position.y < ITEMS_SPAWN)
            {

                // World 1 uses a different base offset for the first symbol.
                if (current_world == 1)
                    ITEMS_EXTRA_POSUN = - 0.1575f;
                else
                    ITEMS_EXTRA_POSUN = -0.25f;

                // The first symbol of a reel sits at 2 * ITEMS_POSUN + ITEMS_EXTRA_POSUN. Each
                // later symbol sits one ITEMS_POSUN above the previous one. For example,
                // ITEMS_POSUN = 1 in world 1 gives 1.8425 for the first symbol, and 2.8425 for the
                // next one above it.
                pom_float = (2 * ITEMS_POSUN) + ITEMS_EXTRA_POSUN;
                if (last_item_objects[i] != null)
                    pom_float = last_item_objects[i].transform.position.y;

                // Takes the head of the pool, so the pool must not be empty. The item is removed
                // from the pool only after it has been set up, further down.
                last_item_objects[i] = item_pooling[0];
                last_item_objects[i].GetComponent<SpriteRenderer>().enabled = true;
                // Both overlay children are hidden and moved back to their default offsets,
                // because a pooled item may still carry overlay state from an earlier spin.
                last_item_objects[i].transform.Find("za").GetComponent<SpriteRenderer>().enabled = false;
                last_item_objects[i].transform.Find("za").transform.localPosition = new Vector3(0.013f, -0.02f, 0.1692f);
                last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = false;
                last_item_objects[i].transform.Find("pred").transform.localPosition = new Vector3(0.013f, -0.02f, -0.1692f);
                // Reparenting to the reel makes the symbol move with the reel's Translate.
                last_item_objects[i].transform.parent = GameObject.Find("slot_line_" + (1 + i)).transform;
                last_item_objects[i].transform.position = new Vector3(GameObject.Find("slot_line_" + (1 + i)).transform.position.x,
                    pom_float + ITEMS_POSUN, GameObject.Find("slot_line_" + (1 + i)).transform.position.z);
                last_item_objects[i].GetComponent<Recycle>().enabled = true;

                // The sprite index is the symbol id plus 10 per world, so each world owns a block
                // of 10 sprites. The world comes from the "world" PlayerPrefs value, not from
                // current_world.
                last_item_objects[i].GetComponent<SpriteRenderer>().sprite = item_sprites[poradie[i][item_pooling_indexes[i]] + PlayerPrefs.GetInt("world") * 10];
                // Applied after the sprite is set, using the same symbol id.
                scale_item_accordingly_by_world(last_item_objects[i], current_world, poradie[i][item_pooling_indexes[i]]);

                // Special marks are applied only to the last few symbols of the reel's sequence,
                // which are the ones that land visible. The sem_special row counts back from the
                // end: with 2 symbols left the row is 0, and with 6 left it is 4.
                if (poradie[i].Count - item_pooling_indexes[i] < 7)
                {

                    // MINIGAMES TREBA SPEKTAKULARNE EFEKTY ---------------------------------------------------------------------------
                    // 10 = CARDS
                    // 11 = WHEEL
                    // 12 = SHELL
                    // 13 = COIN !!!
                    // 14 = MANY CHESTS
                    // 15 = ROLL
                    // 16 = TREASURE
                    // 17 = DICE
                    ALL.pom_int5 = sem_special[poradie[i].Count - item_pooling_indexes[i] - 2][i];

                    // Zero means a plain symbol. Any other value below turns the symbol into a
                    // special icon.
                    if (ALL.pom_int5 != 0)
                    {

                        if (ALL.pom_int5 == 10)
                        {
                            // For minigame codes 10 to 17, the icon is drawn on the "pred" overlay
                            // and the base symbol is hidden. The claim countdown starts at 45
                            // frames.
                            last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = minigame_icon_enter_CARDS;
                            last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
                            last_item_objects[i].transform.Find("pred").transform.localScale = Vector3.one * 0.8f;
                            last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
                            DE_claim_reward_minigame_timer = 45;// value here
                        }
                        else if (ALL.pom_int5 == 11)
                        {
                            last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = minigame_icon_enter_WHEEL;
                            last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
                            last_item_objects[i].transform.Find("pred").transform.localScale = Vector3.one * 0.8f;
                            last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
                            DE_claim_reward_minigame_timer = 45;// value here
                        }
                        else if (ALL.pom_int5 == 12)
                        {
                            last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = minigame_icon_enter_SHELL;
                            last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
                            last_item_objects[i].transform.Find("pred").transform.localScale = Vector3.one * 0.8f;
                            last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
                            DE_claim_reward_minigame_timer = 45;// value here
                        }
                        else if (ALL.pom_int5 == 13)
                        {
                            last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = minigame_icon_enter_COIN;
                            last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
                            last_item_objects[i].transform.Find("pred").transform.localScale = Vector3.one * 0.8f;
                            last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
                            DE_claim_reward_minigame_timer = 45;// value here
                        }
                        else if (ALL.pom_int5 == 14)
                        {
                            last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = minigame_icon_enter_MANY_CHESTS;
                            last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
                            last_item_objects[i].transform.Find("pred").transform.localScale = Vector3.one * 0.8f;
                            last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
                            DE_claim_reward_minigame_timer = 45;// value here
                        }
                        else if (ALL.pom_int5 == 15)
                        {
                            last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = minigame_icon_enter_ROLL;
                            last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
                            last_item_objects[i].transform.Find("pred").transform.localScale = Vector3.one * 0.8f;
                            last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
                            DE_claim_reward_minigame_timer = 45;// value here
                        }
                        else if (ALL.pom_int5 == 16)
                        {
                            last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = minigame_icon_enter_TREASURE;
                            last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
                            last_item_objects[i].transform.Find("pred").transform.localScale = Vector3.one * 0.8f;
                            last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
                            DE_claim_reward_minigame_timer = 45;// value here
                        }
                        else if (ALL.pom_int5 == 17)
                        {
                            last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = minigame_icon_enter_DICE;
                            last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
                            last_item_objects[i].transform.Find("pred").transform.localScale = Vector3.one * 0.8f;
                            last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
                            DE_claim_reward_minigame_timer = 45;// value here
                        }
                        // EXPERIENCE !!!!!!!!!!!
                        else if (ALL.pom_int5 == 20)
                        {
                            // The experience star replaces the base sprite itself rather than the
                            // overlay. It uses the separate special countdown, set to 70.
                            last_item_objects[i].GetComponent<SpriteRenderer>().sprite = experience_hviezdicka_s_okrajom;
                            last_item_objects[i].transform.localScale = Vector3.one * 0.7f;
                            last_item_objects[i].transform.Find("pred").transform.localScale = Vector3.one * 0.7f;
                            DE_claim_reward_special = 70;
                        }
                        // SOCCER SUPER COLLECTABLE!
                        else if (ALL.pom_int5 == 30)
                        {
                            // Collectable codes 30 to 38 use a smaller overlay and a longer
                            // countdown of 60 frames.
                            last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = collectable_soccer;
                            last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
                            last_item_objects[i].transform.Find("pred").transform.localScale = Vector3.one * 0.4f;
                            last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
                            DE_claim_reward_minigame_timer = 60;// value here
                        }
                        else if (ALL.pom_int5 == 31)
                        {
                            last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = collectable_oasis;
                            last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
                            last_item_objects[i].transform.Find("pred").transform.localScale = Vector3.one * 0.4f;
                            last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
                            DE_claim_reward_minigame_timer = 60;// value here
                        }
                        else if (ALL.pom_int5 == 32)
                        {
                            last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = collectable_jungle;
                            last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
                            last_item_objects[i].transform.Find("pred").transform.localScale = Vector3.one * 0.4f;
                            last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
                            DE_claim_reward_minigame_timer = 60;// value here
                        }
                        else if (ALL.pom_int5 == 33)
                        {
                            last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = collectable_ocean;
                            last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
                            last_item_objects[i].transform.Find("pred").transform.localScale = Vector3.one * 0.4f;
                            last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
                            DE_claim_reward_minigame_timer = 60;// value here
                        }
                        else if (ALL.pom_int5 == 34)
                        {
                            last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = collectable_egypt;
                            last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
                            last_item_objects[i].transform.Find("pred").transform.localScale = Vector3.one * 0.4f;
                            last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
                            DE_claim_reward_minigame_timer = 60;// value here
                        }
                        else if (ALL.pom_int5 == 35)
                        {
                            last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = collectable_booty_hunt;
                            last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
                            last_item_objects[i].transform.Find("pred").transform.localScale = Vector3.one * 0.4f;
                            last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
                            DE_claim_reward_minigame_timer = 60;// value here
                        }
                        else if (ALL.pom_int5 == 36)
                        {
                            last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = collectable_sushi;
                            last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
                            last_item_objects[i].transform.Find("pred").transform.localScale = Vector3.one * 0.4f;
                            last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
                            DE_claim_reward_minigame_timer = 60;// value here
                        }
                        else if (ALL.pom_int5 == 37)
                        {
                            last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = collectable_beach;
                            last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
                            last_item_objects[i].transform.Find("pred").transform.localScale = Vector3.one * 0.4f;
                            last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
                            DE_claim_reward_minigame_timer = 60;// value here
                        }
                        else if (ALL.pom_int5 == 38)
                        {
                            last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = collectable_hockey;
                            last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
                            last_item_objects[i].transform.Find("pred").transform.localScale = Vector3.one * 0.4f;
                            last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
                            DE_claim_reward_minigame_timer = 60;// value here
                        }
                        else if (ALL.pom_int5 == 40)
                        {
                            // Gigantic symbol: the base sprite is copied to the overlay, enlarged
                            // to 1.3 and shifted diagonally. The object is kept in
                            // gigantic_item_this_spin for the jackpot payout.
                            last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
                            last_item_objects[i].transform.localScale = Vector3.one * 1f;
                            last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
                            last_item_objects[i].transform.Find("pred").transform.localScale = Vector3.one * 1.3f;
                            last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = last_item_objects[i].GetComponent<SpriteRenderer>().sprite;
                            last_item_objects[i].transform.Find("pred").localPosition += new Vector3(0.72f, -0.72f, 0.0f);
                            DE_claim_reward_special = 20;
                            gigantic_item_this_spin = last_item_objects[i];
                        }
                        else if (ALL.pom_int5 == 301)
                        {
                            // Fragment codes 301 and 302 show a fragment icon on the overlay and
                            // reuse the minigame countdown.
                            last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
                            last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
                            last_item_objects[i].transform.Find("pred").transform.localScale = Vector3.one * 1.4f;
                            last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = tap_experience_fragment;
                            DE_claim_reward_minigame_timer = 60;// value here
                        }
                        else if (ALL.pom_int5 == 302)
                        {
                            last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
                            last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().enabled = true;
                            last_item_objects[i].transform.Find("pred").transform.localScale = Vector3.one * 1.3f;
                            last_item_objects[i].transform.Find("pred").GetComponent<SpriteRenderer>().sprite = tap_money_fragment;
                            DE_claim_reward_minigame_timer = 60;// value here
                        }
                        else if (ALL.pom_int5 == 41)
                        {
                            last_item_objects[i].GetComponent<SpriteRenderer>().enabled = false;
                        }
                        // Any nonzero code overwrites minigame_fx_obj and its timer. If several
                        // specials land in one spin, only the last one placed is claimed.
                        minigame_fx_obj = last_item_objects[i];
                    }
                }
                // Advance the sequence index before taking the item out of the pool, so the same
                // pooled object is never reused while it is on a reel.
                item_pooling_indexes[i]++;
                item_pooling.Remove(last_item_objects[i]);

                if ((i % 2 == 1) && fu == true)
                {
                    // The rolling sound is requested only on odd reels and only during a real
                    // spin, which limits how many sound triggers fire.
                    Camera.main.GetComponent<SOUND_MANAGER>().zvuk_koleso_rolling = true;
                }


            }
            // toto je tu na to aby sa vypol auto spin pressed lebo to nejak inak neviem smarter spravit
            if (fu == true && line_speeds[i] < -0.01f)
                all_items_stable = false;


        }



            // Divisor for the reward step timings: 1 normal, 2 in fast mode or when spin is
            // pressed again, 1.35 for auto-spin in fast mode, and 3 when the third-press flag is
            // set. The third-press flag overrides the others.
            pom_float = 1f;
        if (spin_pressed_while_spinning == true ||  fast_mode == true)
        {
            pom_float = 2f;
            if (auto_spin_TODO != 0 && fast_mode == true)
            {
                pom_float = 1.35f;
            }
            if (spin_pressed_while_spinning3 == true)
            {
                pom_float = 3f;
            }
        }





        // ak sa item linie zastavili ++++++++++++++++++++++++++++++++++++++++++++

        if (fu == true && all_items_stable == true && resolve_rewards == true)
        {
            // Cleared so this block runs only once per stop, even though the reels stay stable on
            // later frames.
            resolve_rewards = false;
            rewarding_in_progress = true;

            // zaciname len pri 0!
            win_index = 0;

            // Picks a random frame style for this spin's wins, from 0 to Count - 1.
            items_win_ramiky_index = UnityEngine.Random.Range(0 , items_win_ramiky.Count);


            // nastav timing pre pohybosanie refreshov itemov a destructia pamate + ostatne
            DE_claim_reward_timer = 1;
            // One claim and one destroy step per winning line.
            DE_claim_reward_counter = next_winnings.Count;
            // The first destroy step is delayed by 2 + (max - 5) / divisor frames, truncated. For
            // example, with max 40 and divisor 2 this gives 19 frames.
            DE_destroy_reward_timer = (int)(2 + (DE_claim_destroy_reward_timer_max - 5) / pom_float);
            DE_destroy_reward_counter = next_winnings.Count;
            // A hard cap on the rewarding phase that does not scale with speed. For example, with
            // 3 wins and max 40 it is 2 + 160 + 20 = 182 frames.
            DE_end_rewarding_timer = 2 + ((next_winnings.Count + 1) * DE_claim_destroy_reward_timer_max) + (DE_claim_destroy_reward_timer_max/2);


            // FX na koberce
            if (next_winnings.Count == 2)
            {
                // Each combo size from 2 lines up ticks quest 5 once. Five or more lines share the
                // 5x effect.
                ALL.FX_MANAGER_LINK.combo_2x_fx = true;

                QUESTS_MANAGER.tick_quest_index(5);
            }
            if (next_winnings.Count == 3)
            {
                ALL.FX_MANAGER_LINK.combo_3x_fx = true;
                
                QUESTS_MANAGER.tick_quest_index(5);
            }
            if (next_winnings.Count == 4)
            {
                ALL.FX_MANAGER_LINK.combo_4x_fx = true;
                
                QUESTS_MANAGER.tick_quest_index(5);
            }
            if (next_winnings.Count >= 5)
            {
                ALL.FX_MANAGER_LINK.combo_5x_fx = true;
                
                QUESTS_MANAGER.tick_quest_index(5);
            }


            // toto je na rozhodnutie aky efekt sa pomaly bude zobrazovat v herni
            ALL.pom_int4 = Random.Range(0, 100);

            
            // Random.Range with ints returns 0 to 99, so each quarter branch covers about 25
            // values. A ratio below 1 shows no praise effect.
            if (vyherny_pomer >= 1.00f && vyherny_pomer < 4.00f)
            {
                if (ALL.pom_int4 <= 25)
                    ALL.FX_MANAGER_LINK.fx_a_good = true;
                else if (ALL.pom_int4 <= 50)
                    ALL.FX_MANAGER_LINK.fx_a_nice = true;
                else if (ALL.pom_int4 <= 75)
                    ALL.FX_MANAGER_LINK.fx_a_brilliant = true;
                else if (ALL.pom_int4 <= 100)
                    ALL.FX_MANAGER_LINK.fx_a_super = true;
                ALL.FX_MANAGER_LINK.random_money_fx = true;
            }

            else if (vyherny_pomer >= 4.00f && vyherny_pomer < 8.00f)
            {
                if (ALL.pom_int4 <= 25)
                    ALL.FX_MANAGER_LINK.fx_a_well_done = true;
                else if (ALL.pom_int4 <= 50)
                    ALL.FX_MANAGER_LINK.fx_a_wow = true;
                else if (ALL.pom_int4 <= 75)
                    ALL.FX_MANAGER_LINK.fx_a_perfect = true;
                else if (ALL.pom_int4 <= 100)
                    ALL.FX_MANAGER_LINK.fx_a_ultra_score = true;
                ALL.FX_MANAGER_LINK.random_money_fx = true;
            }
            // toto je v poriadku
            else if (vyherny_pomer >= 8.00f && vyherny_pomer < 11.00)
            {
                // Mega and giga wins both tick quest 1.
                ALL.FX_MANAGER_LINK.fx_a_mega_win = true;
                QUESTS_MANAGER.tick_quest_index(1);
                ALL.FX_MANAGER_LINK.mince_dazd_vpravo = true;
                ALL.FX_MANAGER_LINK.mince_dazd_vlavo = true;
                ALL.FX_MANAGER_LINK.particle_zo_stredu = true;
            }
            // toto je v poriadku
            else if (vyherny_pomer >= 11.00)
            {
                QUESTS_MANAGER.tick_quest_index(1);
                ALL.FX_MANAGER_LINK.fx_a_giga_win = true;
                ALL.FX_MANAGER_LINK.fx_giga_win_collect = true;
                // Read before best_result_so_far is reset just below.
                ALL.FX_MANAGER_LINK.fx_giga_win_collect_money = best_result_so_far;
                ALL.FX_MANAGER_LINK.mince_dazd_vpravo = true;
                ALL.FX_MANAGER_LINK.mince_dazd_vlavo = true;
                ALL.FX_MANAGER_LINK.ziara_zospodu = true;

                // reseting best result so far
                best_result_so_far = 0;

                // Giga win zeroes every pending line payout.
                for (money_index = 0; money_index < next_winnings_money.Count; money_index++)
                    next_winnings_money[money_index] = 0;
            }
            
        }

        // MINIGAMES !!!!!!!!!!!!!

        if (DE_claim_reward_minigame_timer > 0)
        {
            // Counts down one per frame and fires once, at exactly zero. minigame_fx_obj must
            // still be set at that point.
            DE_claim_reward_minigame_timer--;
            if (DE_claim_reward_minigame_timer == 0)
            {
                // tu bude fx na dopadnutie daneho minigame prizu

                ALL.FX_MANAGER_LINK.spawn_pos = new Vector3(minigame_fx_obj.transform.position.x, minigame_fx_obj.transform.position.y, -20.0f);
                ALL.FX_MANAGER_LINK.boom2 = true;

                // The reward type is identified by comparing the overlay sprite with the reference
                // sprites. Every icon sprite must therefore be a distinct asset, or the wrong
                // branch wins.
                if (minigame_fx_obj.transform.Find("pred").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.minigame_icon_enter_CARDS)
                {
                    // A free minigame is added to the persisted count. A missing key reads as 0,
                    // so the first award stores 1.
                    PlayerPrefs.SetInt("FREE_MINIGAME_CARDS", PlayerPrefs.GetInt("FREE_MINIGAME_CARDS") + 1);
                    ALL.FX_MANAGER_LINK.claim_cards = true;
                    QUESTS_MANAGER.tick_quest_index(3);
                }
                else if (minigame_fx_obj.transform.Find("pred").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.minigame_icon_enter_SHELL)
                {
                    PlayerPrefs.SetInt("FREE_MINIGAME_SHELL", PlayerPrefs.GetInt("FREE_MINIGAME_SHELL") + 1);
                    ALL.FX_MANAGER_LINK.claim_shells = true;
                    QUESTS_MANAGER.tick_quest_index(3);
                }
                else if (minigame_fx_obj.transform.Find("pred").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.minigame_icon_enter_WHEEL)
                {
                    PlayerPrefs.SetInt("FREE_MINIGAME_WHEEL", PlayerPrefs.GetInt("FREE_MINIGAME_WHEEL") + 1);
                    ALL.FX_MANAGER_LINK.claim_wheel = true;
                    QUESTS_MANAGER.tick_quest_index(3);
                }
                else if (minigame_fx_obj.transform.Find("pred").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.minigame_icon_enter_TREASURE)
                {
                    PlayerPrefs.SetInt("FREE_MINIGAME_TREASURE", PlayerPrefs.GetInt("FREE_MINIGAME_TREASURE") + 1);
                    ALL.FX_MANAGER_LINK.claim_treasures = true;
                    QUESTS_MANAGER.tick_quest_index(3);
                }
                else if (minigame_fx_obj.transform.Find("pred").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.minigame_icon_enter_DICE)
                {
                    PlayerPrefs.SetInt("FREE_MINIGAME_DICE", PlayerPrefs.GetInt("FREE_MINIGAME_DICE") + 1);
                    ALL.FX_MANAGER_LINK.claim_dices = true;
                    QUESTS_MANAGER.tick_quest_index(3);
                }
                else if (minigame_fx_obj.transform.Find("pred").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.minigame_icon_enter_COIN)
                {
                    PlayerPrefs.SetInt("FREE_MINIGAME_COIN", PlayerPrefs.GetInt("FREE_MINIGAME_COIN") + 1);
                    ALL.FX_MANAGER_LINK.claim_coin = true;
                    QUESTS_MANAGER.tick_quest_index(3);
                }
                else if (minigame_fx_obj.transform.Find("pred").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.minigame_icon_enter_MANY_CHESTS)
                {
                    PlayerPrefs.SetInt("FREE_MINIGAME_MANY_CHESTS", PlayerPrefs.GetInt("FREE_MINIGAME_MANY_CHESTS") + 1);
                    ALL.FX_MANAGER_LINK.claim_many_chests = true;
                    QUESTS_MANAGER.tick_quest_index(3);
                }
                else if (minigame_fx_obj.transform.Find("pred").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.minigame_icon_enter_ROLL)
                {
                    PlayerPrefs.SetInt("FREE_MINIGAME_ROLL", PlayerPrefs.GetInt("FREE_MINIGAME_ROLL") + 1);
                    ALL.FX_MANAGER_LINK.claim_roll = true;
                    QUESTS_MANAGER.tick_quest_index(3);
                }
                else if (minigame_fx_obj.transform.Find("pred").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.collectable_beach)
                {
                    ALL.FX_MANAGER_LINK.fx_b_collectables_beach = true;
                    // Collectables start the collectables panel animation and tick quest 6 instead
                    // of the minigame quest.
                    GameObject.Find("action_visual_COLLECTABLES").GetComponent<goTo2>().state = 1;
                    QUESTS_MANAGER.tick_quest_index(6);
                }
                else if (minigame_fx_obj.transform.Find("pred").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.collectable_booty_hunt)
                {
                    ALL.FX_MANAGER_LINK.fx_b_collectables_booty_hunt = true;
                    GameObject.Find("action_visual_COLLECTABLES").GetComponent<goTo2>().state = 1;
                    QUESTS_MANAGER.tick_quest_index(6);
                }
                else if (minigame_fx_obj.transform.Find("pred").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.collectable_egypt)
                {
                    ALL.FX_MANAGER_LINK.fx_b_collectables_egypt = true;
                    GameObject.Find("action_visual_COLLECTABLES").GetComponent<goTo2>().state = 1;
                    QUESTS_MANAGER.tick_quest_index(6);
                }
                else if (minigame_fx_obj.transform.Find("pred").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.collectable_jungle)
                {
                    ALL.FX_MANAGER_LINK.fx_b_collectables_jungle = true;
                    GameObject.Find("action_visual_COLLECTABLES").GetComponent<goTo2>().state = 1;
                    QUESTS_MANAGER.tick_quest_index(6);
                }
                else if (minigame_fx_obj.transform.Find("pred").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.collectable_oasis)
                {
                    ALL.FX_MANAGER_LINK.fx_b_collectables_oasis = true;
                    GameObject.Find("action_visual_COLLECTABLES").GetComponent<goTo2>().state = 1;
                    QUESTS_MANAGER.tick_quest_index(6);
                }
                else if (minigame_fx_obj.transform.Find("pred").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.collectable_ocean)
                {
                    ALL.FX_MANAGER_LINK.fx_b_collectables_ocean = true;
                    GameObject.Find("action_visual_COLLECTABLES").GetComponent<goTo2>().state = 1;
                    QUESTS_MANAGER.tick_quest_index(6);
                }
                else if (minigame_fx_obj.transform.Find("pred").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.collectable_soccer)
                {
                    ALL.FX_MANAGER_LINK.fx_b_collectables_soccer = true;
                    GameObject.Find("action_visual_COLLECTABLES").GetComponent<goTo2>().state = 1;
                    QUESTS_MANAGER.tick_quest_index(6);
                }
                else if (minigame_fx_obj.transform.Find("pred").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.collectable_sushi)
                {
                    ALL.FX_MANAGER_LINK.fx_b_collectables_sushi = true;
                    GameObject.Find("action_visual_COLLECTABLES").GetComponent<goTo2>().state = 1;
                    QUESTS_MANAGER.tick_quest_index(6);
                }
                else if (minigame_fx_obj.transform.Find("pred").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.collectable_hockey)
                {
                    ALL.FX_MANAGER_LINK.fx_b_collectables_hockey = true;
                    GameObject.Find("action_visual_COLLECTABLES").GetComponent<goTo2>().state = 1;
                    QUESTS_MANAGER.tick_quest_index(6);
                }
                else if (minigame_fx_obj.transform.Find("pred").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.tap_experience_fragment)
                {
                    PlayerPrefs.SetInt("experience fragment", PlayerPrefs.GetInt("experience fragment") + 1);
                    ALL.FX_MANAGER_LINK.fx_a_exp_fragment_found = true;
                    // Locks buttons for a while after a fragment is found.
                    Button.min_time_to_press_any_button_again = 100;
                    if (PlayerPrefs.GetInt("experience fragment") >= 5)
                    {
                        // The method is invoked by name, so renaming it breaks this silently. From
                        // 5 fragments on, the event opens after 2 seconds and the button lock is
                        // stretched to 260.
                        Invoke("delayed_exp_event_start", 2.0f); //  THIS MUST BE IN RISE SYNC WITH THE EVENT CLOSE TIMER NOW IT IS SYNCED
                        Button.min_time_to_press_any_button_again = 160 + 100;
                    }
                }
                else if (minigame_fx_obj.transform.Find("pred").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.tap_money_fragment)
                {
                    PlayerPrefs.SetInt("money fragment", PlayerPrefs.GetInt("money fragment") + 1);
                    Button.min_time_to_press_any_button_again = 100;
                    ALL.FX_MANAGER_LINK.fx_a_money_fragment_found = true;
                    if (PlayerPrefs.GetInt("money fragment") >= 5)
                    {
                        Invoke("delayed_money_event_start", 2.0f);  //  THIS MUST BE IN RISE SYNC WITH THE EVENT CLOSE TIMER

                        Button.min_time_to_press_any_button_again = 160 + 100;
                    }

                }


                refresh_show_minigames();
            }
        }

        // EXPERIENCE !!!
        if (DE_claim_reward_special > 0)
        {
            DE_claim_reward_special--;
            
            if (DE_claim_reward_special == 0)
            {
                // HIGH STAKES !!!!!!

                if (gigantic_item_this_spin != null)
                {
                    ALL.FX_MANAGER_LINK.fx_a_gigantic = true;
                    QUESTS_MANAGER.tick_quest_index(2);

                    // The jackpot effect spawns at the enlarged overlay.
                    Instantiate(reward_jackpot_prefab,
                        gigantic_item_this_spin.transform.Find("pred").transform.position, new Quaternion());

                    // Pays 4 times the bet shown in txt_total_bet. int.Parse throws if that text
                    // is not a plain integer.
                    PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") +
                        4 * int.Parse(GameObject.Find("txt_total_bet").GetComponent<TextMesh>().text));

                    // The same amount is queued for the delayed total-win display, shown for 200
                    // frames.
                    post_refresh_total_win_hodnota = 4 * int.Parse(GameObject.Find("txt_total_bet").GetComponent<TextMesh>().text);

                    post_refresh_total_win_timer = 200;
                    refresh_total_win();
                    refresh_money();

                }
                else
                {
                    // EXPERIENCE ZAKOPARAJ
                    if (minigame_fx_obj.GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.experience_hviezdicka_s_okrajom)
                    {
                        ALL.FX_MANAGER_LINK.stars_dazd_z_hora_shorter = true;

                        if (exp_stars_in_last_spin > 0)
                            ALL.FX_MANAGER_LINK.fx_a_star1 = true;
                        if (exp_stars_in_last_spin > 1)
                            ALL.FX_MANAGER_LINK.fx_a_star2 = true;
                        if (exp_stars_in_last_spin > 2)
                            ALL.FX_MANAGER_LINK.fx_a_star3 = true;

                     
                        // Set to -1 so the countdown does not restart. A value at or below zero
                        // also lets end_rewarding run.
                        DE_claim_reward_special = -1;
                    }
                }


            }
        }






        // The first claim fires on the next frame, because the timer starts at 1. Each later claim
        // waits max / divisor frames. If that truncates to 0, the remaining claims never fire.
        if (DE_claim_reward_counter != 0 && DE_claim_reward_timer > 0)
        {
            DE_claim_reward_timer--;
            if (DE_claim_reward_timer == 0)
            {
                DE_claim_reward_counter--;
                DE_claim_reward_timer = (int)(DE_claim_destroy_reward_timer_max / pom_float);
                claim_reward();

            }

        }




        // Runs alongside the claims but starts later, so each win is claimed before it is
        // destroyed.
        if (DE_destroy_reward_counter != 0 && DE_destroy_reward_timer > 0)
        {
            DE_destroy_reward_timer--;
            if (DE_destroy_reward_timer == 0)
            {
                DE_destroy_reward_counter--;
                DE_destroy_reward_timer = (int)(DE_claim_destroy_reward_timer_max / pom_float);
                destroy_reward();
              
            }

        }


        // Rewarding ends when all claims and destroys are done or when the cap runs out. It is
        // held back while an experience or jackpot countdown is still pending.
        if (DE_end_rewarding_timer > 0 && spinning_in_progress == true)
        {
            DE_end_rewarding_timer--;
            if ( (DE_claim_reward_counter == 0 && DE_destroy_reward_counter == 0) ||
                DE_end_rewarding_timer == 0)
            {
                // A pending special reward keeps the rewarding phase open for as long as it counts
                // down.
                if( DE_claim_reward_special <= 0)
                    end_rewarding();
            }

        }

        if (DE_fx_delayed_counter != 0 && DE_fx_delayed_timer > 0)
        {
            DE_fx_delayed_timer--;
            if (DE_fx_delayed_timer == 0)
            {
                DE_fx_delayed_counter--;
                // The interval shortens with the speed divisor in the same way as the claim steps.
                DE_fx_delayed_timer = (int)(DE_fx_delayed_timer_max / pom_float);
                // SPECIAL COLLECTOR MOD HRY HOTFIX !
                if (SPIN_STRATEGY_REELS.collector_mod_hry == true)
                {
                    // In collector mode, every item of the current win gets its effect in one
                    // frame, and the counter is cleared so no further delayed effects run.
                    DE_fx_delayed_timer = 1;
                    // win_index must be a valid index into next_winnings_items_list here.
                    for (item_index = 0; item_index < next_winnings_items_list[win_index].Count; item_index++)
                        fx_delayed();
                    DE_fx_delayed_counter = 0;
                }
                else
                {
                    fx_delayed();
                }
                



            }

        }
        // Fires win_index_delayed once when this countdown reaches zero. Zero or negative values
        // do nothing.
        if (DE_win_index_delayed_timer > 0)
        {
            DE_win_index_delayed_timer--;
            if (DE_win_index_delayed_timer == 0)
            {

                win_index_delayed();
            }

        }




    }
}
