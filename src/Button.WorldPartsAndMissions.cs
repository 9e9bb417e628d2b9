/*
 * Runs the world-part craft panel, the mission windows, and a set of show/hide handlers for the
 * wheel and shop screens. Every handler finds scene objects by name and sets their TextMesh text,
 * SpriteRenderer or BoxCollider flags, or the state values of goTo2, scale_by_state and
 * fade_in_out_by_state. worldparts_craft_refresh and off_worlditems_stmavenie both read the shared
 * static index_of_last_clicked_worldpart, and off_worlditems_stmavenie resets it to -1 when it
 * closes the panels. open_selected_mission branches on a status field of a comma-separated mission
 * record in BM_MANAGER. The detail window it opens sets itemScript.disable_itemScripty, and
 * TOTAL_CLOSE_DETAIL_OPENED_MISSION clears that flag half a second after closing, through
 * mission_window_DELAYED_COLIDER_OFF.
 */
using System.Collections.Generic;
using UnityEngine;

public partial class Button : MonoBehaviour
{
    /// <summary>
    /// Spawns the reward_FX2_blue_purchace_reduced effect at the sixth shop purchase button, offset
    /// by (1.15, -0.2, -5), with a default rotation.
    /// </summary>
    public void delayed_gold_purchace_shop_fx() {
        Instantiate(ALL.GAMEENGINE_LINK.reward_FX2_blue_purchace_reduced, GameObject.Find("button_purchace_shop_item_6").transform.position + ALL.newVector3(1.15f, -0.2f, -5), default(Quaternion));
    }

    /// <summary>
    /// Rebuilds the craft panel for the world part in index_of_last_clicked_worldpart. It first
    /// clears every slot, then fills one slot per element type the item contains, then overlays the
    /// crafting progress stored in PlayerPrefs. Finally it swaps the info panel out and the craft
    /// panel in.
    /// </summary>
    public static void worldparts_craft_refresh () {
        GameObject.Find("worldparts_info_txt_odpocet").GetComponent<TextMesh>().text = string.Empty;

        ALL.WORLD_MANAGER_LINK.visual_update_CRAFTED_ELEMENTS_INFO("CRAFTED_ELEMENTS", 1.12f);

        GameObject.Find("CRAFTED_ELEMENTS").GetComponent<goTo2>().state = 1;

        // Sets state 0 and also copies the state-0 scale and position straight onto the speed-up
        // button, so its transform matches state 0 at once.
        GameObject.Find("tlacitko_elements_speed_up").GetComponent<scale_by_state>().state = 0;
        GameObject.Find("tlacitko_elements_speed_up").transform.localScale = GameObject.Find("tlacitko_elements_speed_up").GetComponent<scale_by_state>().list_of_scales[0];
        GameObject.Find("tlacitko_elements_speed_up").GetComponent<goTo2>().state = 0;
        GameObject.Find("tlacitko_elements_speed_up").transform.localPosition = GameObject.Find("tlacitko_elements_speed_up").GetComponent<goTo2>().list_of_pos[0];
        GameObject.Find("tlacitko_elements_speed_up_txt").GetComponent<TextMesh>().text = string.Empty;
        GameObject.Find("tlacitko_elements_speed_up_txt2").GetComponent<TextMesh>().text = string.Empty;
        GameObject.Find("tlacitko_elements_speed_up").GetComponent<SpriteRenderer>().sprite = ALL.GAMEENGINE_LINK.tlacitko_elements_speed_up;

        // ALL.pom_string now holds the item's elements, plus bought upgrades, as one string of
        // element markers; the counting loop below reads it.
        ALL.pom_string = BM_MANAGER.get_all_elements_of_item_plus_bought_upgrades( index_of_last_clicked_worldpart);

        // Resets all six volba_ slots to empty text, hidden sprites and disabled buttons. The
        // filling loop then only turns on what it uses, so slots left over from an earlier item
        // stay hidden.
        for (int i = 1; i <= 6; i++) {
            GameObject.Find("player_worldparts_info_craft").transform.Find("volba_" + i).transform.Find("txt_time").GetComponent<TextMesh>().text = string.Empty;
            GameObject.Find("player_worldparts_info_craft").transform.Find("volba_" + i).transform.Find("txt_cost").GetComponent<TextMesh>().text = string.Empty;
            GameObject.Find("player_worldparts_info_craft").transform.Find("volba_" + i).transform.Find("txt_cost2").GetComponent<TextMesh>().text = string.Empty;
            GameObject.Find("player_worldparts_info_craft").transform.Find("volba_" + i).transform.Find("element_txt").GetComponent<TextMesh>().text = string.Empty;
            GameObject.Find("player_worldparts_info_craft").transform.Find("volba_" + i).transform.Find("element").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("player_worldparts_info_craft").transform.Find("volba_" + i).transform.Find("bg").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("player_worldparts_info_craft").transform.Find("volba_" + i).transform.Find("button").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("player_worldparts_info_craft").transform.Find("volba_" + i).transform.Find("bg_dark").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("player_worldparts_info_craft").transform.Find("volba_" + i).transform.Find("minca").GetComponent<SpriteRenderer>().enabled = false;
            

            // Every dark overlay gets the black tint again here; only the finished-craft branch
            // below turns one slot white.
            GameObject.Find("player_worldparts_info_craft").transform.Find("volba_" + i).transform.Find("bg_dark").GetComponent<SpriteRenderer>().color = ALL.BLACK_ALPHA_ALMOST;
        }

        // uk is the next free slot number (1-based). It advances only for element types that are
        // present, so the filled slots are packed from volba_1 upward and a slot number need not
        // match the element index i.
        int uk = 1;
        for (int i = 0; i < 6; i++) {
            // Counts how often element i's marker occurs by splitting on it: n occurrences give
            // n+1 pieces. For example, if the marker were X, "XYX" splits into three pieces,
            // giving a count of 2.
            ALL.pom_int = ALL.pom_string.Split(GameEngine.premen_index_na_element(i)).Length - 1;
            if (ALL.pom_int > 0)
            {
                // Stores the slot's total craft time (per-element time times count) under "volba_"
                // plus the slot number. With a per-element time of 60 and a count of 3, it stores
                // 180.
                PlayerPrefs.SetInt("volba_" + uk, ALL.element_time_cost[i]* ALL.pom_int);

                GameObject.Find("player_worldparts_info_craft").transform.Find("volba_" + uk).transform.Find("txt_time").GetComponent<TextMesh>().text = "" + ALL.GAMEENGINE_LINK.time_prepocet(ALL.element_time_cost[i] * ALL.pom_int);
                GameObject.Find("player_worldparts_info_craft").transform.Find("volba_" + uk).transform.Find("txt_cost").GetComponent<TextMesh>().text = "" + ( ALL.element_build_cost[i] * ALL.pom_int);
                // txt_cost2 mirrors whatever txt_cost was just given, so both always show the same
                // cost.
                GameObject.Find("player_worldparts_info_craft").transform.Find("volba_" + uk).transform.Find("txt_cost2").GetComponent<TextMesh>().text = GameObject.Find("player_worldparts_info_craft").transform.Find("volba_" + uk).transform.Find("txt_cost").GetComponent<TextMesh>().text;
                GameObject.Find("player_worldparts_info_craft").transform.Find("volba_" + uk).transform.Find("element_txt").GetComponent<TextMesh>().text = "" + ALL.pom_int;
                GameObject.Find("player_worldparts_info_craft").transform.Find("volba_" + uk).transform.Find("element").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("player_worldparts_info_craft").transform.Find("volba_" + uk).transform.Find("bg").GetComponent<SpriteRenderer>().enabled = true;

                GameObject.Find("player_worldparts_info_craft").transform.Find("volba_" + uk).transform.Find("element").GetComponent<SpriteRenderer>().sprite = ALL.GAMEENGINE_LINK.shop_item_elements_list[i];
                GameObject.Find("player_worldparts_info_craft").transform.Find("volba_" + uk).transform.Find("button").GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("player_worldparts_info_craft").transform.Find("volba_" + uk).transform.Find("minca").GetComponent<SpriteRenderer>().enabled = true;
                uk++;
            }
        }

        // A non-empty end time means a craft was started for this world part in the current world;
        // an empty string means nothing is crafting.
        ALL.pom_string = PlayerPrefs.GetString("player_world_" + WORLD_MANAGER.CURRENT_WORLD + "_index_" + index_of_last_clicked_worldpart + "_CRAFT_ENDING_DATETIME");
        if (ALL.pom_string != string.Empty)
        {            //  kukni ci je progress na dolapany
            

            // Seconds from the stored end time to now. A negative value means the end time is
            // still in the future and the craft is running; zero or more means it has finished.
            ALL.pom_int2 = (int)(ALL.DATETIME_NOW - System.DateTime.Parse(PlayerPrefs.GetString("player_world_" + WORLD_MANAGER.CURRENT_WORLD + "_index_" + index_of_last_clicked_worldpart + "_CRAFT_ENDING_DATETIME"))).TotalSeconds;
            // Darkens only the slots the filling loop turned on, which are the ones with their bg
            // enabled.
            for (int i = 1; i <= 6; i++)
            {
                if (GameObject.Find("player_worldparts_info_craft").transform.Find("volba_" + i).transform.Find("bg").GetComponent<SpriteRenderer>().enabled)
                {
                    GameObject.Find("player_worldparts_info_craft").transform.Find("volba_" + i).transform.Find("bg_dark").GetComponent<SpriteRenderer>().enabled = true;
                }
            }

            // Places the countdown text beside the slot numbered CRAFT_INDEX + 1 (0.30 right, 0.18
            // down) and keeps its z. The stored index counts from 0, while the volba_ names count
            // from 1.
            GameObject.Find("worldparts_info_txt_odpocet").transform.localPosition = ALL.newVector3(
                GameObject.Find("volba_" + (1 + PlayerPrefs.GetInt("player_world_" + WORLD_MANAGER.CURRENT_WORLD + "_index_" + index_of_last_clicked_worldpart + "_CRAFT_INDEX"))).transform.localPosition.x + .30f,
                GameObject.Find("volba_" + (1 + PlayerPrefs.GetInt("player_world_" + WORLD_MANAGER.CURRENT_WORLD + "_index_" + index_of_last_clicked_worldpart + "_CRAFT_INDEX"))).transform.localPosition.y - .18f,
               GameObject.Find("worldparts_info_txt_odpocet").transform.localPosition.z
                );

            if (ALL.pom_int2 < 0)
            {
                // Starts the countdown, then raises the flag, and shows the speed-up button while
                // time remains.
                WPI_MANAGER.zapni_odpocitavanie_aktualneho_craftenia_worlditemu_METODA();
                WPI_MANAGER.zapni_odpocitavanie_aktualneho_craftenia_worlditemu = true;
                GameObject.Find("tlacitko_elements_speed_up").GetComponent<SpriteRenderer>().enabled = true;
            }
            else
            { //    progress je 100%
                // The finished slot's overlay turns white, while every other slot keeps the black
                // tint from the reset loop.
                GameObject.Find("player_worldparts_info_craft").transform.Find("volba_" + (1 + PlayerPrefs.GetInt("player_world_" + WORLD_MANAGER.CURRENT_WORLD + "_index_" + index_of_last_clicked_worldpart + "_CRAFT_INDEX"))).transform.Find("bg_dark").GetComponent<SpriteRenderer>().color = ALL.WHITE_ALPHA_ALMOST;
                GameObject.Find("worldparts_info_txt_odpocet").GetComponent<TextMesh>().text = "Collect";
                GameObject.Find("worldparts_info_txt_odpocet2").GetComponent<TextMesh>().text = "Collect";

                // Remembers which overlay shows "Collect", in the shared field
                // crafted_elements_button_where_showed_collect.
                crafted_elements_button_where_showed_collect = GameObject.Find("player_worldparts_info_craft").transform.Find("volba_" + (1 + PlayerPrefs.GetInt("player_world_" + WORLD_MANAGER.CURRENT_WORLD + "_index_" + index_of_last_clicked_worldpart + "_CRAFT_INDEX"))).transform.Find("bg_dark");

                WPI_MANAGER.zapni_odpocitavanie_aktualneho_craftenia_worlditemu = false;
                GameObject.Find("tlacitko_elements_speed_up").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("tlacitko_elements_speed_up_txt").GetComponent<TextMesh>().text = string.Empty;
            }
        }
        else
        {
            WPI_MANAGER.zapni_odpocitavanie_aktualneho_craftenia_worlditemu = false;
            // With no craft stored, the countdown stops and its text is moved to x = 1000, away
            // from the panel, with its z kept.
            GameObject.Find("worldparts_info_txt_odpocet").transform.localPosition = ALL.newVector3(1000, 0, GameObject.Find("worldparts_info_txt_odpocet").transform.localPosition.z);
        }

        // The info panel goes to state 0 and the craft panel to state 1, so the craft panel takes
        // its place.
        GameObject.Find("player_worldparts_info").GetComponent<goTo2>().state = 0;
        GameObject.Find("player_worldparts_info_craft").GetComponent<goTo2>().state = 1;
    }

    /// <summary>
    /// Handles a tap meant to close the world-item view. ALL.pom_bool says whether closing should
    /// go ahead.
    /// </summary>
    public void off_worlditems_stmavenie()
    {
        ALL.pom_bool = true;

        // The bg_ objects are numbered from 1, so the zero-based world-part index is shifted by
        // one. Money is collected only when the indicator is both enabled and showing
        // money_collect_sprite.
        if (GameObject.Find("bg_" + (index_of_last_clicked_worldpart + 1) + "_money_collect").GetComponent<SpriteRenderer>().sprite == ALL.WPI_MANAGER_LINK.money_collect_sprite &&
            GameObject.Find("bg_" + (index_of_last_clicked_worldpart + 1) + "_money_collect").GetComponent<SpriteRenderer>().enabled)
        {
            WPI_MANAGER.collect_money_from_worlditem(index_of_last_clicked_worldpart, GameObject.Find("bg_" + (index_of_last_clicked_worldpart + 1) + "_placement").transform.position);
            // A tap that collected money ends here, without closing anything.
            ALL.pom_bool = false;
        }

        // Closing is also skipped while the shop is open or while a bazaar item is being placed
        // ("poloz bazzar item").
        if (ALL.pom_bool && (!Shop_HideShow.open && world_chosen_pokladanie != "poloz bazzar item"))
        {
            ALL.WORLD_auto_sizer_LINK.end_zoom();

            FindObjectOfType<VsetkoStmavovac>().zapni = false;
            FindObjectOfType<VsetkoStmavovac>().ignore_object = null;
            GameObject.Find("stmavovacie_tlacitko_off").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("player_worldparts_info").GetComponent<goTo2>().state = 0;
            GameObject.Find("player_worldparts_info_upgrade").GetComponent<goTo2>().state = 0;
            GameObject.Find("player_worldparts_info_craft").GetComponent<goTo2>().state = 0;
            GameObject.Find("CRAFTED_ELEMENTS").GetComponent<goTo2>().state = 0;
            GameObject.Find("STORED_UPGRADES").GetComponent<goTo2>().state = 0;
            WPI_MANAGER.zapni_odpocitavanie_aktualneho_craftenia_worlditemu = false;
            // -1 marks that no world part is selected; worldparts_craft_refresh and the bg_
            // lookups above use this index.
            index_of_last_clicked_worldpart = -1;
            GameObject.Find("SHOPY_SPODNE").GetComponent<goTo2>().state = 0;
            GameObject.Find("BUILDING_INFO").GetComponent<goTo2>().state = 0;
        }
    }
     
    public static void open_selected_mission(GameObject obj)
    {
        last_selected_mission = obj;

        if (BM_MANAGER.current_missions_list[obj.GetComponent<AdventureItemScript>().mission_index].Split(',')[7] == "@0" ||
            BM_MANAGER.current_missions_list[obj.GetComponent<AdventureItemScript>().mission_index].Split(',')[7] == "@1"){     // ak je free / ptogres plnenia  
            open_close_SHOP();

            // The List<int> constructor copies the world's unused element counts. The deductions
            // below then only simulate use and never change the stored counts.
            List<int> my_elements_list = new List<int>(GameObject.Find("WORLD").GetComponent<WORLD_MANAGER>().elements_unused); 
                
            // money_of_mission sums the elements the mission needs and available_money sums those
            // that can be covered; their ratio gives the success percentage.
            float money_of_mission = 0;
            float available_money = 0;

            // Rebuilt below as one marker per element the mission would take from stock.
            last_selected_mission_realy_used_elements = string.Empty;

            GameObject.Find("CRAFTED_ELEMENTS").GetComponent<goTo2>().state = 1;

            // Clears the window's four element slots, so slots the card leaves empty show nothing.
            for (int i = 0; i < 4; i++)
            {
                GameObject.Find("mission_window_inside").transform.Find("elementy_" + i).GetComponent<SpriteRenderer>().sprite = null;
                GameObject.Find("mission_window_inside").transform.Find("elementy_" + i + "_txt").GetComponent<TextMesh>().text = string.Empty;
            }

            for (int i = 0; i < 4; i++)
            {
                if (obj.transform.Find("elementy_" + i).GetComponent<SpriteRenderer>().sprite != null)
                {    // ak sprite elementu v misii nie je prazdny.. pokracuj v budovani missii
                    float pom_available_money = 0;
                    int element_index = find_element_index_by_sprite(obj.transform.Find("elementy_" + i).GetComponent<SpriteRenderer>().sprite);
                    // The needed count is parsed from the card's own text, so that text must hold
                    // a plain integer.
                    int element_needed = int.Parse(obj.transform.Find("elementy_" + i + "_txt").GetComponent<TextMesh>().text);

                    GameObject.Find("mission_window_inside").transform.Find("elementy_" + i + "_txt").GetComponent<TextMesh>().color = ALL.element_text_colors[element_index];

                    money_of_mission += element_needed;
                    // Full cover: subtracts the need from the copied stock, shows the count at the
                    // larger 0.074 scale, adds that many markers, and copies the card's sprite.
                    if (my_elements_list[element_index] >= element_needed)
                    {   // odpocitaj pocet elementov v sklade od potrebnych pre misiu.. a o kolko elementov potrebujem navise od pocetu uz dostupnych 
                        my_elements_list[element_index] -= element_needed;
                        GameObject.Find("mission_window_inside").transform.Find("elementy_" + i + "_txt").transform.localScale = ALL.newVector3(.074f, .074f, .074f);
                        GameObject.Find("mission_window_inside").transform.Find("elementy_" + i + "_txt").GetComponent<TextMesh>().text = ""+ element_needed;
                        available_money += element_needed;
                        pom_available_money += element_needed;
                        for (int u = 0; u < element_needed; u++)
                        {
                            last_selected_mission_realy_used_elements += GameEngine.premen_index_na_element(element_index);
                        }
                        GameObject.Find("mission_window_inside").transform.Find("elementy_" + i).GetComponent<SpriteRenderer>().sprite = obj.transform.Find("elementy_" + i).GetComponent<SpriteRenderer>().sprite;
                    }
                    else
                    {     
                        // Partial cover: takes whatever stock is left, shows "have/needed" at the
                        // smaller 0.052 scale, and zeroes that stock. Two slots asking for the
                        // same element share one stock in order. With a stock of 5 and needs of 3
                        // then 4, the first slot shows "3" and the second shows "2/4".
                        available_money += my_elements_list[element_index];
                        pom_available_money += my_elements_list[element_index];

                        my_elements_list[element_index]=0;

                        // pom_available_money starts at 0 for each slot, so here it equals the
                        // stock just taken and adds exactly that many markers.
                        for (int u = 0; u < pom_available_money; u++)
                        {
                            last_selected_mission_realy_used_elements += GameEngine.premen_index_na_element(element_index);
                        }
                        GameObject.Find("mission_window_inside").transform.Find("elementy_" + i + "_txt").GetComponent<TextMesh>().text = pom_available_money+"/"+element_needed;
                        GameObject.Find("mission_window_inside").transform.Find("elementy_" + i + "_txt").transform.localScale = ALL.newVector3(.052f, .052f, .052f);
                        
                        // Uses the sprite six places further along in shop_item_elements_list for
                        // a slot that is not fully covered; find_element_index_by_sprite searches
                        // those twelve entries.
                        GameObject.Find("mission_window_inside").transform.Find("elementy_" + i).GetComponent<SpriteRenderer>().sprite = Camera.main.GetComponent<GameEngine>().shop_item_elements_list[element_index + 6];
                    }
                }
            }
            // Keeps itemScript disabled while the window is open;
            // mission_window_DELAYED_COLIDER_OFF turns it back on.
            itemScript.disable_itemScripty = true;

            // The expiration text is the part of the card's item_name after the first '~'.
            GameObject.Find("mission_window_inside").transform.Find("text_expiration_time").GetComponent<TextMesh>().text = obj.transform.Find("item_name").GetComponent<TextMesh>().text.Split('~')[1];
            // Floors the covered share to a whole percent. Covering 2 of 4 and 3 of 3 gives 5/7 =
            // 71.4, shown as "71%". With no element slots the division is 0/0 and gives no "0%" or
            // "100%".
            GameObject.Find("mission_window_inside").transform.Find("text_pravdepodobnost").GetComponent<TextMesh>().text = Mathf.Floor(available_money / money_of_mission * 100) + "%";
            GameObject.Find("mission_window_inside").transform.Find("text_mission_reward_icon").GetComponent<SpriteRenderer>().sprite = obj.transform.Find("item").GetComponent<SpriteRenderer>().sprite;
            GameObject.Find("text_mission_reward_number").GetComponent<TextMesh>().text = obj.transform.Find("item_earn").GetComponent<TextMesh>().text;

            // Any reward text containing "Upgrade" is shortened to just "Upgrade  ".
            if (GameObject.Find("text_mission_reward_number").GetComponent<TextMesh>().text.Contains("Upgrade"))
            {
                GameObject.Find("text_mission_reward_number").GetComponent<TextMesh>().text = "Upgrade  ";
            }

            GameObject.Find("mission_window_inside").GetComponent<goTo2>().state = 1;
            GameObject.Find("mission_stmavene_okraje").GetComponent<fade_in_out_by_state>().state = 1;
            GameObject.Find("mission_rotating_background").GetComponent<fade_in_out_by_state>().state = 1;


            // Reward icons whose sprite name contains "Upgrade" are shown at twice the normal 0.88
            // scale, so 1.76.
            if (GameObject.Find("mission_window_inside").transform.Find("text_mission_reward_icon").GetComponent<SpriteRenderer>().sprite.name.Contains("Upgrade"))
            {
                
                    GameObject.Find("mission_window_inside").transform.Find("text_mission_reward_icon").transform.localScale = Vector3.one * .88f * 2;
                
            } else {
                GameObject.Find("mission_window_inside").transform.Find("text_mission_reward_icon").transform.localScale = Vector3.one * .88f;



            }

            // The flares are chosen by comparing the text just written: "0%" turns on
            // FLARE_CANCEL, "100%" turns on FLARE_START, and any other value turns both off.
            if (GameObject.Find("mission_window_inside").transform.Find("text_pravdepodobnost").GetComponent<TextMesh>().text == "0%")
            {   // zapinanie flare animacie
                GameObject.Find("mission_window_inside").transform.Find("FLARE_CANCEL").GetComponent<scale_by_state>().state = 1;
                GameObject.Find("mission_window_inside").transform.Find("FLARE_START").GetComponent<scale_by_state>().state = 0;
            }
            else if (GameObject.Find("mission_window_inside").transform.Find("text_pravdepodobnost").GetComponent<TextMesh>().text == "100%")
            {
                GameObject.Find("mission_window_inside").transform.Find("FLARE_START").GetComponent<scale_by_state>().state = 1;
                GameObject.Find("mission_window_inside").transform.Find("FLARE_CANCEL").GetComponent<scale_by_state>().state = 0;
            }
            else
            {
                GameObject.Find("mission_window_inside").transform.Find("FLARE_CANCEL").GetComponent<scale_by_state>().state = 0;
                GameObject.Find("mission_window_inside").transform.Find("FLARE_START").GetComponent<scale_by_state>().state = 0;
            }
        }
        else if (BM_MANAGER.current_missions_list[obj.GetComponent<AdventureItemScript>().mission_index].Split(',')[7] == "@2") {      //  progres nenulovy
        // Each tap toggles the card's speed-up button between shown (state 1, collider on) and
        // hidden.
        if (obj.transform.Find("button_speed_up").GetComponent<scale_by_state>().state != 1)
        {
            obj.transform.Find("button_speed_up").GetComponent<scale_by_state>().state = 1;
            obj.transform.Find("button_speed_up").GetComponent<BoxCollider>().enabled = true;
            obj.transform.Find("button_speed_up").transform.Find("B1").GetComponent<SpriteRenderer>().enabled = true;
            obj.transform.Find("button_speed_up").transform.Find("dia_cena").GetComponent<TextMesh>().text = "44";

            // Overwrites the placeholder price with one computed from the seconds left, which is
            // total_time_needed minus the seconds since odpocet_plnenia_date. With 3600 total and
            // 1000 elapsed, 2600 is passed on.
            obj.transform.Find("button_speed_up").transform.Find("dia_cena").GetComponent<TextMesh>().text = ""+ALL.vypocitaj_dia_cenu_za_urychlenie_missie(obj.transform.GetComponent<AdventureItemScript>().total_time_needed -
                    (int)(ALL.DATETIME_NOW - System.DateTime.Parse(obj.transform.GetComponent<AdventureItemScript>().odpocet_plnenia_date)).TotalSeconds);
        } else {
            obj.transform.Find("button_speed_up").GetComponent<scale_by_state>().state = 0;
            obj.transform.Find("button_speed_up").GetComponent<BoxCollider>().enabled = false;
        }
         
        } else if (BM_MANAGER.current_missions_list[obj.GetComponent<AdventureItemScript>().mission_index].Split(',')[7] == "@3")  {        // mission CLEAR
            // The status is set to "4" before the roll and before the reward is given.
            BM_MANAGER.change_mission_status(obj.GetComponent<AdventureItemScript>().mission_index, "4");
            open_close_SHOP();
            print(BM_MANAGER.current_missions_list[obj.GetComponent<AdventureItemScript>().mission_index] + " " + BM_MANAGER.current_missions_list[obj.GetComponent<AdventureItemScript>().mission_index][9]);
            // Field 9 before ':' is a whole-number percent, scaled by 100 to compare against a
            // roll of 0 to 9999. A value of 70 gives 7000, so the mission wins 70% of the time.
            int pocitadlo = int.Parse(BM_MANAGER.current_missions_list[obj.GetComponent<AdventureItemScript>().mission_index].Split(',')[9].Split(':')[0]) * 100;

            int random = Random.Range(0, 10000);
            if (random < pocitadlo)
            {
                ALL.SOUND_MANAGER_LINK.zvuk_missia_win = true;
                // The win value is the percent plus Random.Range(0, 100 - percent), whose upper
                // bound is excluded. For 70 this passes 70 to 99.
                Camera.main.GetComponent<GameEngine>().mission_rewarding(obj.GetComponent<AdventureItemScript>().mission_index, (pocitadlo / 100) + Random.Range(0, 100 - pocitadlo / 100), pocitadlo / 100);
            }
            else
            {
                // The loss value equals roll/100 + percent - 100 in integer arithmetic. For 70,
                // rolls 7000 to 9999 give 40 to 69; with a lower percent the value can be
                // negative.
                Camera.main.GetComponent<GameEngine>().mission_rewarding(obj.GetComponent<AdventureItemScript>().mission_index, -(100 - (random / 100) - (pocitadlo / 100)), pocitadlo / 100);
            }
        }
    }

    /// <summary>
    /// Returns the position of spr among the first twelve entries of shop_item_elements_list, or -1
    /// if it is not there. Entries 6 to 11 are the variants open_selected_mission shows for slots
    /// that are not fully covered.
    /// </summary>
    public static int find_element_index_by_sprite(Sprite spr) {
        for (int i = 0; i < 12; i++) {
            if (Camera.main.GetComponent<GameEngine>().shop_item_elements_list[i] == spr) {
                return i;
            }
        }

        return -1;
    }

    /// <summary>
    /// Hides both currency conversion panels, clears the bazaar item being bought, and calls
    /// GameEngine.vypni_tlacitka_okolo_planety.
    /// </summary>
    public void back_to_bazzar() {
        GameObject.Find("currency_conversion_vnutorne_okno_horne").GetComponent<goTo2>().state = 0;
        GameObject.Find("currency_conversion_vnutorne_okno_spodne").GetComponent<goTo2>().state = 0;
        currently_buying_bazzar_item = string.Empty;

        GameEngine.vypni_tlacitka_okolo_planety();
    }

    /// <summary>
    /// Turns off every shield through ShieldManager, hides SHOPY_SPODNE, and clears
    /// GameEngine.last_selected_vyhra.
    /// </summary>
    public void close_the_defense_menu() {
        print("close_the_defense_menu");
        GameObject.Find("WORLD").GetComponent<ShieldManager>().turn_off_all_shields();
        GameObject.Find("SHOPY_SPODNE").GetComponent<goTo2>().state = 0;
        GameEngine.last_selected_vyhra = string.Empty;
    }

    /// <summary>
    /// Re-enables itemScript after the mission window closes; TOTAL_CLOSE_DETAIL_OPENED_MISSION
    /// schedules it with a 0.5 second delay.
    /// </summary>
    public void mission_window_DELAYED_COLIDER_OFF() {
        itemScript.disable_itemScripty = false;

    }

    public void delayed_roztoc_koleso()
    {
        Camera.main.GetComponent<GameEngine>().roztoc_koleso();
    }

    public void delayed_button_koleso_DOWN() {
        GameObject.Find("button_koleso_BFB").GetComponent<goTo2>().state = 1;
    }

    /// <summary>
    /// Fades in koleso_bg, moves the camera to goTo2 state 3, and sets the state of SHOPY_SPODNE,
    /// button_NEBULA and button_solar_system.
    /// </summary>
    public void TOTAL_SHOW_KOLESO_WINDOW()
    {
        GameObject.Find("koleso_bg").GetComponent<fade_in_out_by_state>().state = 1;
        Camera.main.GetComponent<goTo2>().state = 3;
        GameObject.Find("SHOPY_SPODNE").GetComponent<goTo2>().state = 1;
        GameObject.Find("button_NEBULA").GetComponent<goTo2>().state = 0;
        GameObject.Find("button_solar_system").GetComponent<goTo2>().state = 1;
    }

    /// <summary>
    /// Returns the camera to state 0 and puts KOLESO, button_UP and SHOPY_SPODNE in state 0, with
    /// koleso_bg faded out.
    /// </summary>
    public void delayed_open_main()
    {
        Camera.main.GetComponent<goTo2>().state = 0;
        GameObject.Find("KOLESO").GetComponent<goTo2>().state = 0;
        GameObject.Find("button_UP").GetComponent<goTo2>().state = 0;
        GameObject.Find("SHOPY_SPODNE").GetComponent<goTo2>().state = 0;
        GameObject.Find("koleso_bg").GetComponent<fade_in_out_by_state>().state = 0;
    }

    /// <summary>
    /// Like delayed_open_main, but SHOPY_SPODNE goes to state 1 and button_NEBULA to state 0.
    /// </summary>
    public void animhide_most_GUI()
    {
        Camera.main.GetComponent<goTo2>().state = 0;
        GameObject.Find("KOLESO").GetComponent<goTo2>().state = 0;
        GameObject.Find("button_UP").GetComponent<goTo2>().state = 0;
        GameObject.Find("SHOPY_SPODNE").GetComponent<goTo2>().state = 1;
        GameObject.Find("koleso_bg").GetComponent<fade_in_out_by_state>().state = 0;
        GameObject.Find("button_NEBULA").GetComponent<goTo2>().state = 0;
    }

    /// <summary>
    /// Largely the reverse of animhide_most_GUI: the camera goes to state 3, the wheel and its
    /// buttons to state 1, koleso_bg fades in, and give-up, auto-shield and SHOPY_SPODNE go to
    /// state 0.
    /// </summary>
    public void animshow_most_GUI()
    {
        Camera.main.GetComponent<goTo2>().state = 3;
        GameObject.Find("KOLESO").GetComponent<goTo2>().state = 1;
        GameObject.Find("button_UP").GetComponent<goTo2>().state = 1;
        GameObject.Find("button_koleso_BFB").GetComponent<goTo2>().state = 1;
        GameObject.Find("button_give_up").GetComponent<goTo2>().state = 0;
        GameObject.Find("koleso_bg").GetComponent<fade_in_out_by_state>().state = 1;
        GameObject.Find("button_shield_automaticaly").GetComponent<goTo2>().state = 0;
        GameObject.Find("SHOPY_SPODNE").GetComponent<goTo2>().state = 0;
    }

    public void TOTAL_CLOSE_DETAIL_OPENED_MISSION()
    {
        // itemScript stays disabled for half a second while the window animates out; only then
        // does mission_window_DELAYED_COLIDER_OFF re-enable it.
        Invoke("mission_window_DELAYED_COLIDER_OFF",.5f);
        GameObject.Find("mission_window_inside").GetComponent<goTo2>().state = 0;
        GameObject.Find("mission_stmavene_okraje").GetComponent<fade_in_out_by_state>().state = 0;
        GameObject.Find("mission_rotating_background").GetComponent<fade_in_out_by_state>().state = 0;

        delayed_open_shop_left();
    }
}
