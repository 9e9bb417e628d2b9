/*
 * Runs the game's menus and shop panels by writing integer `state` fields on goTo2,
 * scale_by_state, fade_in_out_by_state and particles_size_by_state components, which it finds by
 * object name. The main camera's goTo2 state is the shared marker of the current screen. It is 0
 * in the main view, 1 after the right shop opens and 2 after the left shop opens, and options will
 * not open while it is 4. Most show and hide steps go through setAllButtonsInMainHangarActive,
 * which switches the renderers, colliders and Button scripts under an object on or off. The object
 * itself stays active, so GameObject.Find can still locate it later. Sound, music and vibration
 * settings come from PlayerPrefs, where 1 means off. The file also settles actions against an
 * enemy world: a steal that spawns a random reward, and a two-stage shield or world-part hit run
 * by Invoke through the shared fields _stity and attacking_index.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using UnityEngine.Advertisements;

public partial class Button : MonoBehaviour {

    /// <summary>
    /// Hides the currency conversion overlay by setting the fade and top panel states to 0 and
    /// disabling the window's collider. Unlike TOTAL_BACK_TO_BAZZAR, it leaves the bottom panel's
    /// state as it is.
    /// </summary>
    public void TOTAL_CLOSE_CURRENCY_USAGE_ITEM_PLACEMENT()
    {
        GameObject.Find("currency_conversion_stmavene_okraje").GetComponent<fade_in_out_by_state>().state = 0;
        GameObject.Find("currency_conversion_vnutorne_okno_horne").GetComponent<goTo2>().state = 0;
        GameObject.Find("CURRENCY_CONVERSION_WINDOW").GetComponent<BoxCollider>().enabled = false;
    }
    public void TOTAL_BACK_TO_BAZZAR()
    {
        // Zeroes the shared fast-click position and timer before changing screens, so the values
        // from the tap that closed this window are not left for the next reader.
        SystemZaznamenaniaKliknutia2.click_down_and_up_fast = Vector2.zero;
        SystemZaznamenaniaKliknutia2.click_down_and_up_fast_timer = 0;

        GameObject.Find("currency_conversion_vnutorne_okno_horne").GetComponent<goTo2>().state = 0;
        GameObject.Find("currency_conversion_vnutorne_okno_spodne").GetComponent<goTo2>().state = 0;
        GameObject.Find("currency_conversion_stmavene_okraje").GetComponent<fade_in_out_by_state>().state = 0;
        // back_to_bazzar runs first and delayed_open_shop_right runs after it. The shop only opens
        // if the camera's goTo2 state is still 0 at that point, because delayed_open_shop_right
        // returns early otherwise.
        back_to_bazzar();
        delayed_open_shop_right();
    }
    /// <summary>
    /// Same steps as TOTAL_BACK_TO_BAZZAR, but it stops after back_to_bazzar, so no shop list is
    /// spawned and the camera state is not set to 1.
    /// </summary>
    public void TOTAL_BACK_TO_BAZZAR_but_not_open_it()
    {
        SystemZaznamenaniaKliknutia2.click_down_and_up_fast = Vector2.zero;
        SystemZaznamenaniaKliknutia2.click_down_and_up_fast_timer = 0;

        GameObject.Find("currency_conversion_vnutorne_okno_horne").GetComponent<goTo2>().state = 0;
        GameObject.Find("currency_conversion_vnutorne_okno_spodne").GetComponent<goTo2>().state = 0;
        GameObject.Find("currency_conversion_stmavene_okraje").GetComponent<fade_in_out_by_state>().state = 0;
        back_to_bazzar();
    }
    public static void NEW_TOTAL_OPEN_PURCHACE_SHOP()
    {
        // The options screen scales out with move_away_when_too_small on, while the purchase
        // screen below scales in with it off. The screen being opened and the one being closed
        // always take opposite flag values.
        GameObject.Find("options_screen").GetComponent<scale_by_state>().state = 0;
        GameObject.Find("options_screen").GetComponent<scale_by_state>().move_away_when_too_small = true;
        // The purchase screen's children are made visible and clickable before the price texts are
        // filled in and before its scale state changes.
        setAllButtonsInMainHangarActive("purchase_screen", true);

        // Each call pairs a product id with the TextMesh that shows its price, and the text object
        // number is one higher than the product number. For example, purchace1 writes into
        // purchace_2_text_cena and purchace6 into purchace_7_text_cena.
        ALL.BUTTON_LINK.zisti_cenu_purchase_produktu("purchace1", GameObject.Find("purchace_2_text_cena").GetComponent<TextMesh>(), "");
        ALL.BUTTON_LINK.zisti_cenu_purchase_produktu("purchace2", GameObject.Find("purchace_3_text_cena").GetComponent<TextMesh>(), "");
        ALL.BUTTON_LINK.zisti_cenu_purchase_produktu("purchace3", GameObject.Find("purchace_4_text_cena").GetComponent<TextMesh>(), "");
        ALL.BUTTON_LINK.zisti_cenu_purchase_produktu("purchace4", GameObject.Find("purchace_5_text_cena").GetComponent<TextMesh>(), "");
        ALL.BUTTON_LINK.zisti_cenu_purchase_produktu("purchace5", GameObject.Find("purchace_6_text_cena").GetComponent<TextMesh>(), "");
        ALL.BUTTON_LINK.zisti_cenu_purchase_produktu("purchace6", GameObject.Find("purchace_7_text_cena").GetComponent<TextMesh>(), "");

        GameObject.Find("purchase_screen").transform.position = new Vector3(0, 0, -110);
        GameObject.Find("purchase_screen").GetComponent<scale_by_state>().state = 1;
        GameObject.Find("purchase_screen").GetComponent<scale_by_state>().move_away_when_too_small = false;

        ALL.ZAPNI_VYPNI_BLUR_LINK.zapni_blur = true;
        // The sale banner is hidden right after the screen opens, and then Odpocitaj(90) is called
        // on it. Whatever shows the banner again is left to in_purchace_sale_odpocet.
        setAllButtonsInMainHangarActive("SALE_TIME_LIMITED_ACTION_IN_PURCHACE", false);
        GameObject.Find("SALE_TIME_LIMITED_ACTION_IN_PURCHACE").GetComponent<in_purchace_sale_odpocet>().Odpocitaj(90);
    }
    public static void TOTAL_CLOSE_PURCHACE_SHOP()
    {
        // Turns blur off, returns the camera to state 0, fades both dark borders and pulls back
        // the shop panels and side buttons. It disables the second border's collider so it stops
        // taking clicks. TOTAL_OPEN_MAIN then repeats the camera and SHOPY_SPODNE resets and
        // restores the top corner buttons.
        ALL.ZAPNI_VYPNI_BLUR_LINK.vypni_blur = true;
        Camera.main.GetComponent<goTo2>().state = 0;
        GameObject.Find("purchace_shop_stmavene_okraje").GetComponent<fade_in_out_by_state>().state = 0;        
        GameObject.Find("purchace_shop_stmavene_okraje2").GetComponent<fade_in_out_by_state>().state = 0;
        GameObject.Find("PURCHACE_SHOP_INSIDE").GetComponent<goTo2>().state = 0;
        GameObject.Find("button_return_from_purchace").GetComponent<goTo2>().state = 0;
        GameObject.Find("purchace_shop_stmavene_okraje2").GetComponent<BoxCollider>().enabled = false;
        GameObject.Find("SHOPY_SPODNE").GetComponent<goTo2>().state = 0;
        GameObject.Find("purchase_info_lista").GetComponent<goTo2>().state = 0;
        GameObject.Find("button_options").GetComponent<goTo2>().state = 0;
        GameObject.Find("OWNED_SPINS").GetComponent<goTo2>().state = 0;
        TOTAL_OPEN_MAIN();
    }
    public static void SHOW_SOLAR_SYSTEM_BUTTON()
    {
        print("SHOW_SOLAR_SYSTEM_BUTTON");

        // The solar system button is shown (state 1) only while the current warp is the player's
        // own planet. Every other warp sets it to 0, so each call fully decides the button from
        // that one flag.
        if(WARP_MANAGER.current_warp_is_player_planet)
        {
            GameObject.Find("button_solar_system").GetComponent<goTo2>().state = 1;
        }
        else
        {
            GameObject.Find("button_solar_system").GetComponent<goTo2>().state = 0;
        }
    }
    public static void TOTAL_CLOSE_MAIN_RIGHT_TOP()
    {
        // For the corner buttons, the close method sets state 1 and the open method sets state 0,
        // and the left-top pair below follows the same convention.
        GameObject.Find("button_purchace_shop").GetComponent<goTo2>().state = 1;
    }
    public static void TOTAL_OPEN_MAIN_RIGHT_TOP()
    {
        GameObject.Find("button_purchace_shop").GetComponent<goTo2>().state = 0;
    }

    public static void TOTAL_CLOSE_MAIN_LEFT_TOP()
    {
        GameObject.Find("button_options").GetComponent<goTo2>().state = 1;
        // button_open_quests uses two pairs of states: 0 and 1, and 2 and 3. Closing moves 0 to 1
        // and 2 to 3, and TOTAL_OPEN_MAIN_LEFT_TOP moves them back, so the button keeps its
        // variant across a close and open. For example, 2 becomes 3 and then 2 again. Any other
        // value is left unchanged.
        if (GameObject.Find("button_open_quests").GetComponent<goTo2>().state == 0)
        {
            GameObject.Find("button_open_quests").GetComponent<goTo2>().state = 1;
        }
        else if (GameObject.Find("button_open_quests").GetComponent<goTo2>().state == 2)
        {
            GameObject.Find("button_open_quests").GetComponent<goTo2>().state = 3;
        }
    }
    public static void TOTAL_OPEN_MAIN_LEFT_TOP()
    {
        GameObject.Find("button_options").GetComponent<goTo2>().state = 0;
        if (GameObject.Find("button_open_quests").GetComponent<goTo2>().state == 1)
        {
            GameObject.Find("button_open_quests").GetComponent<goTo2>().state = 0;
        }
        else if (GameObject.Find("button_open_quests").GetComponent<goTo2>().state == 3)
        {
            GameObject.Find("button_open_quests").GetComponent<goTo2>().state = 2;
        }
    }
    public static void TOTAL_OPEN_MAIN()
    {
        // Clearing world_chosen_pokladanie is required for options to open again, because
        // TOTAL_OPEN_OPTIONS checks that it is empty.
        world_chosen_pokladanie = "";
        Camera.main.GetComponent<goTo2>().state = 0;
        GameObject.Find("SHOPY_SPODNE").GetComponent<goTo2>().state = 0;
        // Disables three components on the spaceship window so their per-frame callbacks stop
        // running while the main view is shown. The object itself stays active.
        GameObject.Find("ALL_SPACESHIP_WINDOW_MAIN").GetComponent<goTo2>().enabled = false;
        GameObject.Find("ALL_SPACESHIP_WINDOW_MAIN").GetComponent<pos_restraint>().enabled = false;
        GameObject.Find("ALL_SPACESHIP_WINDOW_MAIN").GetComponent<SPACESHIP_BUILD_MANAGER>().enabled = false;
        GameObject.Find("LOCATION_BACKGROUND_FX").GetComponent<particles_size_by_state>().state = 0;

        TOTAL_OPEN_MAIN_LEFT_TOP();
        TOTAL_OPEN_MAIN_RIGHT_TOP();
    }
    public void TOTAL_OPEN_OPTIONS()
    {
        // Options open only when all four conditions hold: button_options has localPosition.x
        // above -0.85, no world is chosen, the camera state is not 4, and koleso_je_pouzivane is
        // false. If any condition fails, the method falls back to TOTAL_OPEN_MAIN instead.
        if (GameObject.Find("button_options").transform.localPosition.x > -0.85f
            && world_chosen_pokladanie == "" && Camera.main.GetComponent<goTo2>().state != 4// fraktals
            && !koleso_je_pouzivane)
        {
            // The enabled flag of btn_small_bg under button_music_mute acts as the open-or-closed
            // marker. When it is disabled the options open; when it is enabled the same call
            // closes them through close_options, so one button toggles the menu.
            if (!GameObject.Find("button_music_mute").transform.Find("btn_small_bg").GetComponent<SpriteRenderer>().enabled)
            {
                // Invoke calls delayed_timescale by its name string after 0.2 seconds to put
                // timeScale back to 1. Renaming that method would break this call silently.
                Invoke("delayed_timescale", 0.2f);

                setAllButtonsInMainHangarActive("button_close_options", true);
                setAllButtonsInMainHangarActive("button_rate_game_btn", true);
                setAllButtonsInMainHangarActive("OPTIONS_OPENED_BG", true);
                setAllButtonsInMainHangarActive("button_music_mute", true);
                setAllButtonsInMainHangarActive("button_sounds_mute", true);
                setAllButtonsInMainHangarActive("button_music_vibration", true);
                setAllButtonsInMainHangarActive("button_shop_store", true);
                setAllButtonsInMainHangarActive("button_player_stats", true);
                setAllButtonsInMainHangarActive("button_credits", true);

                setAllButtonsInMainHangarActive("button_facebook", true);
                setAllButtonsInMainHangarActive("button_restart_Q", true);

                // The calls above have just enabled every sprite under these buttons, including
                // B2. For sounds, B2 is therefore only switched off when the setting is not 1 and
                // is left on otherwise. Music and vibration set B2 explicitly in both cases. A
                // missing key reads as 0 from PlayerPrefs.GetInt.
                if (PlayerPrefs.GetInt("OPTIONS_sounds") == 1)
                {
                }
                else
                {
                    GameObject.Find("button_sounds_mute").transform.Find("B2").GetComponent<SpriteRenderer>().enabled = false;
                }

                if (PlayerPrefs.GetInt("OPTIONS_music") == 1)
                {
                    GameObject.Find("button_music_mute").transform.Find("B2").GetComponent<SpriteRenderer>().enabled = true;
                }
                else
                {
                    GameObject.Find("button_music_mute").transform.Find("B2").GetComponent<SpriteRenderer>().enabled = false;
                }

                if (PlayerPrefs.GetInt("OPTIONS_vibration") == 0)
                {
                    GameObject.Find("button_music_vibration").transform.Find("B2").GetComponent<SpriteRenderer>().enabled = false;
                }
                else
                {
                    GameObject.Find("button_music_vibration").transform.Find("B2").GetComponent<SpriteRenderer>().enabled = true;
                }

                GameEngine.OPTIONS_OPENED = true;
            }
            else
            {
                close_options();
            }
        }
        else
        {
            TOTAL_OPEN_MAIN();
        }
    }

    public void delayed_open_shop_right()
    {
        // Only opens from the main view, camera state 0. From any other screen it returns without
        // changing anything.
        if (Camera.main.GetComponent<goTo2>().state != 0)
        {
            //ako na prechod v bodovacom svete sa da otvorit iba svet 1
            return;
        }
        world_chosen_pokladanie = "";

        GameObject.Find("SHOPY_SPODNE").GetComponent<goTo2>().state = 1;
        GameObject.Find("SHOP1_TOP_GUI").GetComponent<goTo2>().state = 1;
        GameObject.Find("SHOP1_TOP_GUI").transform.Find("sr_nadpis").GetComponent<SpriteRenderer>().sprite = ALL.GAMEENGINE_LINK.sr_nadpis_bazzar;
        Camera.main.GetComponent<goTo2>().state = 1;
        GameEngine.last_opened_shoplist_is_right = true;

        GameObject.Find("LOCATION_BACKGROUND_FX").GetComponent<particles_size_by_state>().state = 1;

        // Sets the buy cooldown to 20 before SpawnBazzar builds the list. The scroller is then
        // reset, and its height is switched to the bazzar layout after the open flag is toggled.
        itemScript.unable_to_buy_timer = 20;
        Camera.main.GetComponent<GameEngine>().SpawnBazzar();
        GameObject.Find("shop_items").GetComponent<Posuvnik>().resetniPoziciuNadol();

        GameObject.Find("button_shop").transform.Find("B1").GetComponent<SpriteRenderer>().color = Color.white;
        GameObject.Find("button_shop").transform.Find("B2").GetComponent<SpriteRenderer>().color = Color.white;

        // The open flag is toggled every time here, unlike delayed_open_shop_left, which only
        // spawns and resets when the shop was closed.
        Shop_HideShow.open = !Shop_HideShow.open;
        GameObject.Find("shop_items").GetComponent<Posuvnik>().change_to_bazzar_posun_vysku();

        BM_MANAGER.NEW_ITEM_IN_RIGHT_SHOP = false;
        GameObject.Find("button_NEBULA").GetComponent<goTo2>().state = 0;
    }
    public void delayed_open_shop_left()
    {
        // Allowed from the main view (0) or from the left shop itself (2), but not from the right
        // shop (1) or any other state.
        if (Camera.main.GetComponent<goTo2>().state != 0 && Camera.main.GetComponent<goTo2>().state != 2)
        {
            //ak nie je v hlavnom svete ci pozadovany svet, nemos sa dostat do ineho sveta
            return;
        }

        GameObject.Find("SHOPY_SPODNE").GetComponent<goTo2>().state = 1;
        GameObject.Find("SHOP1_TOP_GUI").GetComponent<goTo2>().state = 1;
        GameObject.Find("SHOP1_TOP_GUI").transform.Find("sr_nadpis").GetComponent<SpriteRenderer>().sprite = ALL.GAMEENGINE_LINK.sr_nadpis_missions;
        Camera.main.GetComponent<goTo2>().state = 2;
        GameEngine.last_opened_shoplist_is_right = false;

        GameObject.Find("LOCATION_BACKGROUND_FX").GetComponent<particles_size_by_state>().state = 1;

        // Spawning happens only when the shop list is closed, and the open flag is toggled
        // afterwards in either case. For example, calling this again while it is open with camera
        // state 2 sets the flag to false without respawning.
        if (!Shop_HideShow.open )        
        { 
            itemScript.unable_to_buy_timer = 20;
            Camera.main.GetComponent<GameEngine>().SpawnShop();
            GameObject.Find("shop_items").GetComponent<Posuvnik>().resetniPoziciuNadol();   

            GameObject.Find("button_shop").transform.Find("B1").GetComponent<SpriteRenderer>().color = Color.white;
            GameObject.Find("button_shop").transform.Find("B2").GetComponent<SpriteRenderer>().color = Color.white;
        }

        Shop_HideShow.open = !Shop_HideShow.open;

		GameObject.Find("shop_items").GetComponent<Posuvnik>().change_to_missions_posun_vysku();

        BM_MANAGER.NEW_ITEM_IN_LEFT_SHOP = false;
        GameObject.Find("button_NEBULA").GetComponent<goTo2>().state = 0;
        GameObject.Find("button_SPACESHIP").GetComponent<goTo2>().state = 0;

        // Ends by closing the options menu, which also puts timeScale back to 1.
        close_options();
    }
    public static void setup_sounds_by_PP()
    {
        // A value of 1 means sound is off: the global listener volume goes to 0 and the listener
        // is paused. Any other value, including 0 for a missing key, restores volume 1 and
        // unpauses.
        if (PlayerPrefs.GetInt("OPTIONS_sounds") == 1)
        {
            AudioListener.volume = 0;
            AudioListener.pause = true;
        }
        else
        {
            AudioListener.volume = 1;
            AudioListener.pause = false;
        }
    }
    public static void setup_music_by_PP()
    {
        // Music is controlled only through the AudioSource on ALL_SHOP, and 1 means muted.
        if (PlayerPrefs.GetInt("OPTIONS_music") == 1)
        {
            GameObject.Find("ALL_SHOP").GetComponent<AudioSource>().mute = true;
        }
        else
        {
            GameObject.Find("ALL_SHOP").GetComponent<AudioSource>().mute = false;
        }
    }
    public static void setup_vibration_by_PP()
    {
        // The stored value is the inverse of GameEngine.vibration: 1 turns vibration off, and
        // anything else turns it on.
        if (PlayerPrefs.GetInt("OPTIONS_vibration") == 1)
        {
            GameEngine.vibration = false;
        }
        else
        {
            GameEngine.vibration = true;
        }
    }
    public void delayed_timescale()
    {
        Time.timeScale = 1f;
    }
    public static void open_close_SHOP()
    {
        // Pulls back the top shop bar and the crafted elements panel, toggles the shop list
        // through shop_open_close_OLD, and then closes options.
        GameObject.Find("SHOP1_TOP_GUI").GetComponent<goTo2>().state = 0;
        GameObject.Find("CRAFTED_ELEMENTS").GetComponent<goTo2>().state = 0;
        shop_open_close_OLD();
        close_options();
    }
    public static void shop_open_close_OLD()
    {
        // Only the closed-to-open transition resets the buy cooldown to 20 and scrolls the list
        // back. Closing only flips the flag.
        if (Shop_HideShow.open != true)
        {
            itemScript.unable_to_buy_timer = 20;
            GameObject.Find("shop_items").GetComponent<Posuvnik>().resetniPoziciuNadol();
        }
        Shop_HideShow.open = !Shop_HideShow.open;
    }  
    public static void close_options()
    {
        // Hides everything TOTAL_OPEN_OPTIONS showed, plus RESET_Q, RESET_QN and RESET_QY, which
        // that method does not show. Each named object must be active in the scene for
        // GameObject.Find to locate it.
        Time.timeScale = 1f;
        setAllButtonsInMainHangarActive("button_close_options", false);
        setAllButtonsInMainHangarActive("button_rate_game_btn", false);
        setAllButtonsInMainHangarActive("OPTIONS_OPENED_BG", false);
        setAllButtonsInMainHangarActive("button_music_mute", false);
        setAllButtonsInMainHangarActive("button_music_vibration", false);
        setAllButtonsInMainHangarActive("button_sounds_mute", false);
        setAllButtonsInMainHangarActive("button_shop_store", false);
        setAllButtonsInMainHangarActive("button_player_stats", false);
        setAllButtonsInMainHangarActive("button_credits", false);

        setAllButtonsInMainHangarActive("button_facebook", false);
        setAllButtonsInMainHangarActive("RESET_Q", false);
        setAllButtonsInMainHangarActive("RESET_QN", false);
        setAllButtonsInMainHangarActive("RESET_QY", false);
        setAllButtonsInMainHangarActive("button_restart_Q", false);
        GameEngine.OPTIONS_OPENED = false;
    }
    public static void close_player_identity()
    {
        setAllButtonsInMainHangarActive("PLAYER_IDENTITY_WINDOW", false);
    }
    public static void show_player_identity()
    {
        setAllButtonsInMainHangarActive("PLAYER_IDENTITY_WINDOW", true);

        // The hide call before this has already enabled every sprite, so each B3 marker stays
        // visible when its ALL flag is true and is switched off only when the flag is false.
        if(!ALL.HACK_SOURCES)
        {
            GameObject.Find("button_hack_sources").transform.Find("B3").GetComponent<SpriteRenderer>().enabled = false;
        }
        if (!ALL.HACK_SPEEDUP_TIME)
        {
            GameObject.Find("button_hack_time").transform.Find("B3").GetComponent<SpriteRenderer>().enabled = false;
        }
    }
    /// <summary>
    /// Looks up the parent by name on every step. It sets `enabled` on each SpriteRenderer,
    /// MeshRenderer, BoxCollider, SphereCollider and Button on the parent and its active children.
    /// GetComponentsInChildren without includeInactive skips inactive children. The parent stays
    /// active, which is why a later call with the same name can find it and show it again.
    /// </summary>
    public static void setAllButtonsInMainHangarActive(string parent, bool active)
    {
        if(GameObject.Find(parent).GetComponentsInChildren<SpriteRenderer>() != null)
        {
            SpriteRenderer[] pole_sr = GameObject.Find(parent).GetComponentsInChildren<SpriteRenderer>();
            foreach (SpriteRenderer srept in pole_sr)
            {
                srept.enabled = active;
            }
        }
        if (GameObject.Find(parent).GetComponentsInChildren<MeshRenderer>() != null)
        {
            MeshRenderer[] pole_mesh = GameObject.Find(parent).GetComponentsInChildren<MeshRenderer>();
            foreach (MeshRenderer meept in pole_mesh)
            {
                meept.enabled = active;
            }            
        }

        if (GameObject.Find(parent).GetComponentsInChildren<BoxCollider>() != null)
        {
            BoxCollider[] pole_box = GameObject.Find(parent).GetComponentsInChildren<BoxCollider>();
            foreach (BoxCollider boept in pole_box)
            {
                boept.enabled = active;
            }
        }
        if (GameObject.Find(parent).GetComponentsInChildren<SphereCollider>() != null)
        {
            SphereCollider[] pole_sphe = GameObject.Find(parent).GetComponentsInChildren<SphereCollider>();
            foreach (SphereCollider sphept in pole_sphe)
            {
                sphept.enabled = active;
            }
        } 
        if (GameObject.Find(parent).GetComponentsInChildren<Button>() != null)
        {
            Button[] pole_btn = GameObject.Find(parent).GetComponentsInChildren<Button>();
            foreach (Button btnept in pole_btn)
            {
                btnept.enabled = active;
            }
        }
    }
    /// <summary>
    /// Same toggle as the string version, but it works on a GameObject the caller already holds, so
    /// there is no name lookup.
    /// </summary>
    public static void setAllButtonsInMainHangarActive(GameObject parent, bool active)
    {
        if (parent.GetComponentsInChildren<SpriteRenderer>() != null)
        {
            SpriteRenderer[] pole_sr = parent.GetComponentsInChildren<SpriteRenderer>();
            foreach (SpriteRenderer srept in pole_sr)
            {
                srept.enabled = active;
            }
        }
        if (parent.GetComponentsInChildren<MeshRenderer>() != null)
        {
            MeshRenderer[] pole_mesh = parent.GetComponentsInChildren<MeshRenderer>();
            foreach (MeshRenderer meept in pole_mesh)
            {
                meept.enabled = active;
            }
        }

        if (parent.GetComponentsInChildren<BoxCollider>() != null)
        {
            BoxCollider[] pole_box = parent.GetComponentsInChildren<BoxCollider>();
            foreach (BoxCollider boept in pole_box)
            {
                boept.enabled = active;
            }
        }
        if (parent.GetComponentsInChildren<SphereCollider>() != null)
        {
            SphereCollider[] pole_sphe = parent.GetComponentsInChildren<SphereCollider>();
            foreach (SphereCollider sphept in pole_sphe)
            {
                sphept.enabled = active;
            }
        }
        if (parent.GetComponentsInChildren<Button>() != null)
        {
            Button[] pole_btn = parent.GetComponentsInChildren<Button>();
            foreach (Button btnept in pole_btn)
            {
                btnept.enabled = active;
            }
        }
    }
    /// <summary>
    /// Switches only box and sphere colliders under the named object, so it stays visible but stops
    /// taking clicks, or the reverse.
    /// </summary>
    public static void setAllCollidersActive(string parent, bool active)
    {
        if (GameObject.Find(parent).GetComponentsInChildren<BoxCollider>() != null)
        {
            BoxCollider[] pole_box = GameObject.Find(parent).GetComponentsInChildren<BoxCollider>();
            foreach (BoxCollider boept in pole_box)
            {
                boept.enabled = active;
            }
        }
        if (GameObject.Find(parent).GetComponentsInChildren<SphereCollider>() != null)
        {
            SphereCollider[] pole_sphe = GameObject.Find(parent).GetComponentsInChildren<SphereCollider>();
            foreach (SphereCollider sphept in pole_sphe)
            {
                sphept.enabled = active;
            }
        }
    }
    /// <summary>
    /// Switches only the Button scripts, leaving renderers and colliders as they are.
    /// </summary>
    public static void setAllButtonScriptsActive(string parent, bool active)
    {
        if (GameObject.Find(parent).GetComponentsInChildren<Button>() != null)
        {
            Button[] pole_btn = GameObject.Find(parent).GetComponentsInChildren<Button>();
            foreach (Button btnept in pole_btn)
            {
                btnept.enabled = active;
            }
        }
    }

    public void player_stealing_from_enemy_AI(int index)
    {
        // The 0 to 99 roll is taken up front, but it is only used when the player and the target
        // world share no element.
        ALL.pom_int5 = UnityEngine.Random.Range(0, 100);
        ALL.pom_string = ALL.WORLD_MANAGER_LINK.get_elements_player_owns_in_string();
        // Reads the target world's saved entry under "player_world_{planet}_index_{index}" and
        // takes the field after the first comma. The saved string must contain a comma.
        ALL.pom_string2 = PlayerPrefs.GetString("player_world_" + SAVE_MANAGER.last_randomized_planet_index + "_index_" + index).Split(',')[1];
        ALL.pom_string3 = "";
        // Collects each character of the player's element string that also appears in the target's
        // field. For example, "ABC" against "CXA" gives "AC".
        for (int a = 0; a < ALL.pom_string.Length; a++)
        {
            if (ALL.pom_string2.Contains("" + ALL.pom_string[a]))
            {
                ALL.pom_string3 += ALL.pom_string[a];
            }
        }
        if (ALL.pom_string3 != "")
        {
            ALL.WORLD_MANAGER_LINK.visual_update_CRAFTED_ELEMENTS_INFO("CRAFTED_ELEMENTS", 1.12f);
            GameObject.Find("CRAFTED_ELEMENTS").GetComponent<goTo2>().state = 1;

            // Picks one shared element at random and spawns 1 to 3 of it at that world's button,
            // since the int form of Random.Range excludes its upper bound.
            ALL.pom_int4 = GameEngine.premen_element_na_index(ALL.pom_string3[UnityEngine.Random.Range(0, ALL.pom_string3.Length)]);
            ALL.spawn_collect_element(UnityEngine.Random.Range(1, 4), ALL.pom_int4, GameObject.Find("button_world_choose_" + index).transform.position, 1f);

            Instantiate(ALL.GAMEENGINE_LINK.reward_FX_optimized, GameObject.Find("button_world_choose_" + index).transform.position + ALL.newVector3(0, 0, 5), new Quaternion());
        }
        else
        {
            // Rolls 0 to 89 (90 percent) give money of 250 times 1 to 4, so 250, 500, 750 or 1000.
            // Rolls 90 to 99 give 3 diamonds instead.
            if (ALL.pom_int5 < 90)
            {
                Instantiate(ALL.GAMEENGINE_LINK.reward_FX_optimized, GameObject.Find("button_world_choose_" + index).transform.position + ALL.newVector3(0, 0, 5), new Quaternion());
                ALL.spawn_money(250 * UnityEngine.Random.Range(1, 5), GameObject.Find("button_world_choose_" + index).transform.position, 1f);
            }
            else
            {
                if (ALL.pom_int5 < 100)
                {
                    Instantiate(ALL.GAMEENGINE_LINK.reward_FX2_blue, GameObject.Find("button_world_choose_" + index).transform.position + ALL.newVector3(0, 0, 5), new Quaternion());
                    ALL.spawn_collect_diamonds(3, GameObject.Find("button_world_choose_" + index).transform.position, 1f);
                }
            }
        }

        ALL.GAMEENGINE_LINK.PLAYER_HAS_ATTACK_MIDDLE4();        
    }
    public void player_attacking_enemy_AI(int index)
    {
        GameObject.Find("WORLD").GetComponent<ShieldManager>().turn_off_all_shields();

        _stity = new List<int>();

        // index is 1-based from the caller and attacking_index is 0-based into the six shield
        // slots, so index 3 targets slot 2.
        attacking_index = index - 1;

        // A 50 percent roll decides the outcome before any animation. In the first branch the
        // targeted slot gets 1 to 3 shields and the hit lands on a shield. In the second branch
        // the slot is left bare and the hit destroys a world part.
        if(UnityEngine.Random.Range(0,100) < 50)
        {
            for (int a = 0; a < 6; a++)
            {
                if (a == attacking_index)
                {
                    _stity.Add(UnityEngine.Random.Range(1, 4));//nikdy sa na tejto pozici nebude nula
                }
                else
                {
                    _stity.Add(UnityEngine.Random.Range(0, 4));// tu moze byt aj nula
                }
            }
            GameObject.Find("WORLD").GetComponent<ShieldManager>().turn_on_specific_shields(_stity);

            // The second stage reads _stity and attacking_index 1.5 seconds later. A new call
            // before then overwrites both, so the delayed stage uses whatever values are current
            // when it fires.
            Invoke("player_attacking_enemy_AI_1", 1.5f);
        }
        else
        {
            for (int a = 0; a < 6; a++)
            {
                if (a == attacking_index)
                {
                    _stity.Add(0);//vzdy nula
                }
                else
                {
                    _stity.Add(UnityEngine.Random.Range(0, 4));// tu moze byt aj nula
                }
            }
            GameObject.Find("WORLD").GetComponent<ShieldManager>().turn_on_specific_shields(_stity);

            Invoke("player_attacking_enemy_AI_2", 1.5f);
        }

        ALL.GAMEENGINE_LINK.PLAYER_HAS_ATTACK_MIDDLE4();
    }
    public void player_attacking_enemy_AI_1()
    {
        print("UTOK TRAFIL STIT " + attacking_index);
        ShieldManager.damage_AI_shield(attacking_index);
        // Relies on the first branch having put at least 1 in the targeted slot, so the count
        // drops to between 0 and 2. For example, 2 becomes 1 and the shields are redrawn.
        _stity[attacking_index]--;
        GameObject.Find("WORLD").GetComponent<ShieldManager>().turn_on_specific_shields(_stity);
    }
    public void player_attacking_enemy_AI_2()
    {
        print("UTOK TRAFIL WORLDPART " + attacking_index);
        // World parts for these six slots are numbered from 6, so slot 2 destroys world part 8.
        GameEngine.attack_destroy_AI_worldpart(6 + attacking_index);
    }

    /*
     *  VYSKAKOVACIE OKNOOOOOOOOO
     */

    public void open_boost_window()
    {
        // Shows the boost screen and turns blur on. close_boost_window reverses both steps.
        GameObject.Find("boost_screen").GetComponent<goTo2>().state = 1;
        ALL.ZAPNI_VYPNI_BLUR_LINK.zapni_blur = true;
    }
    
    public void close_boost_window()
    {
        GameObject.Find("boost_screen").GetComponent<goTo2>().state = 0;
        ALL.ZAPNI_VYPNI_BLUR_LINK.vypni_blur = true;
        // After hiding the window, sets min_time_to_press_any_button_again to 50.
        min_time_to_press_any_button_again = 50;
    }
}
