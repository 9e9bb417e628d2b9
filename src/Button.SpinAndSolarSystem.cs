/*
 * Runs one spin request of the slot game. It advances auto-spin, clamps the bet, charges the total
 * bet or uses a free spin, and grows spin_counter and the jackpot before starting the reels; when
 * money runs short it stops auto-spin and opens the shop instead. The rest drives the solar-system
 * view: returning to a planet, stepping the visualized world index left or right, wrapping the two
 * planet visuals around the screen and toggling the enter and arrow buttons. Most state lives in
 * PlayerPrefs keys and in static fields shared with SLOTS, ALL and WORLD_MANAGER, and scene
 * objects are reached by name through GameObject.Find, so the scene names must match these
 * strings. click_on_spaceship_circle fills a per-element progress panel for a clicked ship part,
 * and premen_male_na_velke upper-cases a limited count of one character.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using System;
using UnityEngine.UI;

public partial class Button : MonoBehaviour {

	/// <summary>
	/// Entry point for a spin press; all bookkeeping (bet clamping, charging, counters, jackpot)
	/// happens before DEFAULT_WORLDS_start_spinning_proces is called, so the reels start with the
	/// already updated state.
	/// </summary>
	public static void total_start_spin2(){
		// Each spin consumes one queued auto-spin; when the count reaches zero the auto-spin
		// backgrounds hide, spin_options closes and the normal start sprite is restored.
		if(SLOTS.auto_spin_TODO>0){
			SLOTS.auto_spin_TODO--;GameObject.Find("auto_spin_txt").GetComponent<TextMesh>().text=SLOTS.auto_spin_TODO+"x";
			if(SLOTS.auto_spin_TODO==0){
				setAllButtonsInMainHangarActive("auto_spin_bg1",false);
				setAllButtonsInMainHangarActive("auto_spin_bg2",false);
				GameObject.Find("spin_options").GetComponent<goTo2>().state=0;
				//----------------------------
				ALL.SLOTS_LINK.refresh_show_minigames();
				GameObject.Find("button_start_spin").transform.Find("B1").GetComponent<SpriteRenderer>().sprite=Camera.main.GetComponent<SLOTS>().start_spin_btn;
			}
		}
		// The bet is clamped to the current maximum before the total bet text is read below, so a
		// lowered maximum never lets an old, larger bet through.
		if(PlayerPrefs.GetInt("bet")>SLOTS.calculate_current_bet_maximum()){
			PlayerPrefs.SetInt("bet",SLOTS.calculate_current_bet_maximum());
			SLOTS.refresh_bet();
		}
		// With max_bet on, the bet is reset to the maximum on every spin, so it follows changes to
		// that maximum.
		if(PlayerPrefs.GetInt("max_bet")==1){
			PlayerPrefs.SetInt("bet",SLOTS.calculate_current_bet_maximum());
			SLOTS.max_bet_refresh(true);
		}
		//----------------

		int pom=int.Parse(GameObject.Find("txt_total_bet").GetComponent<TextMesh>().text);
			// pom is parsed from the displayed total bet text, so that text must hold a plain
			// integer or int.Parse throws; the spin proceeds when money covers pom or when any
			// free spin remains, even with zero money.
			if(PlayerPrefs.GetInt("money")>=pom || PlayerPrefs.GetInt("FREE SPINS COUNTER")>0){
            //-------
            if (SLOTS.auto_spin_TODO>0)
            {
                // Auto-spins count double toward spin_klik_reklama_counter, so the trigger below
                // is reached in half as many presses.
                SLOTS.spin_klik_reklama_counter += 2;
            }
            else
            {
                SLOTS.spin_klik_reklama_counter += 1;
            }

            // Fires only when the counter is above 20 and the counter plus
            // time_to_speedup_spawn_reklamy reaches spin_klik_reklama_counter_max_default, e.g.
            // counter 21 with speedup 10 and a default of 30 gives 31 >= 30.
            if (SLOTS.spin_klik_reklama_counter > 20 && (SLOTS.time_to_speedup_spawn_reklamy + SLOTS.spin_klik_reklama_counter >= SLOTS.spin_klik_reklama_counter_max_default) && SLOTS.je_inter_reklama_ready(true))
            {
                // The show calls are skipped for players with the purchase flag set, but the
                // counter below is still reset for them.
                if (PlayerPrefs.GetInt("player has previously purchased") == 0)
                {

                    SLOTS.time_to_speedup_spawn_reklamy = 0;
                    // During auto-spin Zobraz_inter_reklamu_DLHU is always chosen; otherwise
                    // Range(0,100) yields 0..99, so values 0..19 give it a 20% chance and KRATKU
                    // takes the rest.
                    if (SLOTS.auto_spin_TODO > 0 || UnityEngine.Random.Range(0, 100) < 20)
                    {
                        SLOTS.Zobraz_inter_reklamu_DLHU();
                    }
                    else
                    {
                        SLOTS.Zobraz_inter_reklamu_KRATKU();
                    }
                }

                // Range(0,15) yields 0..14, so the counter restarts between -14 and 0 and needs 21
                // to 35 more single counts before it passes 20 again.
                SLOTS.spin_klik_reklama_counter = 0 - UnityEngine.Random.Range(0, 15);
            }
			// Clears the previous round's win display before the new spin.
			SLOTS.post_refresh_total_win_hodnota=0;GameObject.Find("txt_total_win").GetComponent<TextMesh>().text="$ 0";
			// game_enter_spins counts every accepted spin, paid or free.
			PlayerPrefs.SetInt("game_enter_spins",PlayerPrefs.GetInt("game_enter_spins")+1);
			//-------
			if(PlayerPrefs.GetInt("FREE SPINS COUNTER")==0){
				// Paid branch: only here is adtime decremented and money reduced by the total bet.
				SLOTS.adtime--;
				PlayerPrefs.SetInt("money",PlayerPrefs.GetInt("money")-pom);
				//---------------------
				if(PlayerPrefs.GetInt("level")==0){
					// At level 0 every paid spin adds 5 to spin_counter, or 10 with max bet on.
					PlayerPrefs.SetInt("spin_counter",PlayerPrefs.GetInt("spin_counter")+5);
					if(PlayerPrefs.GetInt("max_bet")==1){
						PlayerPrefs.SetInt("spin_counter",PlayerPrefs.GetInt("spin_counter")+5);
					}
					ALL.FX_MANAGER_LINK.money_to_experience=true;
				}else{
					// From level 1 the gain is tiered: max bet gives 5, a total bet of 500 or more
					// gives 3, 100 to 499 gives 2, anything lower gives 1; e.g. pom 250 adds 2.
					if(PlayerPrefs.GetInt("max_bet")==1){
						PlayerPrefs.SetInt("spin_counter",PlayerPrefs.GetInt("spin_counter")+5);
						ALL.FX_MANAGER_LINK.money_to_experience=true;
					
					}else if(pom>=500){
						PlayerPrefs.SetInt("spin_counter",PlayerPrefs.GetInt("spin_counter")+3);
						ALL.FX_MANAGER_LINK.money_to_experience=true;
					}else if(pom>=100){
						PlayerPrefs.SetInt("spin_counter",PlayerPrefs.GetInt("spin_counter")+2);
						ALL.FX_MANAGER_LINK.money_to_experience=true;
					}else{
						PlayerPrefs.SetInt("spin_counter",PlayerPrefs.GetInt("spin_counter")+1);
						ALL.FX_MANAGER_LINK.money_to_experience=true;
					}
				}
					
				// An active XP boost adds 2 more per paid spin and keeps its indicator shown; the
				// indicator hides on the spin that spends the last boost.
				if(PlayerPrefs.GetInt("XP BOOST COUNTER")>0){
					PlayerPrefs.SetInt("XP BOOST COUNTER",PlayerPrefs.GetInt("XP BOOST COUNTER")-1);
					PlayerPrefs.SetInt("spin_counter",PlayerPrefs.GetInt("spin_counter")+2);
					GameObject.Find("action_visual_XP_BOOST").GetComponent<goTo2>().state=1;
					if(PlayerPrefs.GetInt("XP BOOST COUNTER")==0){GameObject.Find("action_visual_XP_BOOST").GetComponent<goTo2>().state=0;}
				}
				// Hyper spins are counted down only on paid spins, never on free ones.
				if(PlayerPrefs.GetInt("HYPER SPINS COUNTER")>0){
					PlayerPrefs.SetInt("HYPER SPINS COUNTER",PlayerPrefs.GetInt("HYPER SPINS COUNTER")-1);
					GameObject.Find("action_visual_HYPER_SPINS").GetComponent<goTo2>().state=1;
					if(PlayerPrefs.GetInt("HYPER SPINS COUNTER")==0){GameObject.Find("action_visual_HYPER_SPINS").GetComponent<goTo2>().state=0;}
				}

				SLOTS.refresh_money();

				// The jackpot grows by a tenth of the total bet, at least 1, e.g. pom 35 adds 3
				// and pom 5 adds 1; above 20000 it drops by 5000..9999 because the integer Range
				// excludes its upper bound.
				PlayerPrefs.SetInt("jackpot",PlayerPrefs.GetInt("jackpot")+Mathf.Max(1,pom/10));
				if(PlayerPrefs.GetInt("jackpot")>20000){
					PlayerPrefs.SetInt("jackpot",PlayerPrefs.GetInt("jackpot")-UnityEngine.Random.Range(5000,10000));
				}
			}else{
				// Free-spin branch: no money is taken, max bet is switched off and the bet is
				// capped at 8 in both branches, so a free spin never runs at a high bet.
				PlayerPrefs.SetInt("FREE SPINS COUNTER",PlayerPrefs.GetInt("FREE SPINS COUNTER")-1);
				if(PlayerPrefs.GetInt("max_bet")==1){
					PlayerPrefs.SetInt("max_bet",0);
					PlayerPrefs.SetInt("bet",Mathf.Min(PlayerPrefs.GetInt("bet"),8));
					SLOTS.refresh_bet();
                    SLOTS.max_bet_refresh(true);
				}else{PlayerPrefs.SetInt("bet",Mathf.Min(PlayerPrefs.GetInt("bet"),8));
					SLOTS.refresh_bet();
                    SLOTS.max_bet_refresh(true);
				}
			}
			//----------------
			ALL.FX_MANAGER_LINK.particle_efekt5=true;
			// Reels start only after charging and counters are done; experience display is
			// refreshed afterwards.
			SLOTS.DEFAULT_WORLDS_start_spinning_proces();
			Camera.main.GetComponent<SLOTS>().refresh_experience();
		}else{ 
			// The first-depletion flag is set once, the first time a spin fails with fewer than 10
			// money.
			if(PlayerPrefs.GetInt("money")<10 && PlayerPrefs.GetInt("first money depletion")==0){
				PlayerPrefs.SetInt("first money depletion",1);
			}
			stop_autospin_if_active();
			ALL.FX_MANAGER_LINK.particle_efekt5=true;
			// A failed spin resets game_enter_spins to a random 51..199 before the purchase shop
			// opens.
			PlayerPrefs.SetInt("game_enter_spins",UnityEngine.Random.Range (51,200));
			NEW_TOTAL_OPEN_PURCHACE_SHOP();
		}
	}
	/// <summary>
	/// Schedules the next check on ACTION_NO_INTERNET with countdown_next(1), hides its panel
	/// quickly and switches the blur off.
	/// </summary>
	public static void not_now_internet(){
		GameObject.Find("ACTION_NO_INTERNET").GetComponent<DateTime_CHECKER>().countdown_next(1);
		GameObject.Find("ACTION_NO_INTERNET").GetComponent<scale_by_state>().state=0;
		GameObject.Find("ACTION_NO_INTERNET").GetComponent<scale_by_state>().hide_faster_and_faster=true;
		ALL.ZAPNI_VYPNI_BLUR_LINK.vypni_blur=true;
	}
	/// <summary>
	/// Commits the world shown in the solar system as the current world and persists it under
	/// player_CURRENT_WORLD at the end.
	/// </summary>
	public static void return_to_planet_from_solar_system(){
		print("return_to_planet_from_solar_system");
		WORLD_MANAGER.CURRENT_WORLD=CURRENT_VISUALIZED_SOLAR_SYSTEM_WORLD;
		WPI_MANAGER.activated=true;WPI_MANAGER.CHECK_PROGRESS_AND_SHOW(true);
		ALL.WORLD_MANAGER_LINK.pohupovanie=true;
		//----------
		GameObject.Find("button_open_quests").GetComponent<goTo2>().state--;
		GameObject.Find("button_open_quests").GetComponent<goTo2>().GetComponent<BoxCollider>().enabled=true;
		GameObject.Find("SOLAR_SYSTEM_BUTTONS").GetComponent<BoxCollider>().enabled=false;
		GameObject.Find("SOLAR_SYSTEM_BUTTONS").GetComponent<swipe_worlds_in_solar_system>().enabled=false;
        ALL.WORLD_auto_sizer_LINK.solar_system = false;
		ALL.WORLD_auto_sizer_LINK.set_shields_automaticaly();
		//------hideSolarSystem
		GameObject.Find("SHOPY_SPODNE").GetComponent<goTo2>().state=0;
		GameObject.Find("button_solar_system").GetComponent<goTo2>().state=0;
		GameObject.Find("SOLAR_SYSTEM_BUTTONS").GetComponent<goTo2>().state=0;
		GameObject.Find("SOLAR_SYSTEM_BUTTONS_prev").GetComponent<goTo2>().state=0;
		GameObject.Find("SOLAR_SYSTEM_BUTTONS_next").GetComponent<goTo2>().state=0;
		GameObject.Find("WORLD_MAIN").GetComponent<goTo2>().state=0;
		// WORLD_MAIN is snapped straight to its state-0 position instead of gliding there.
		GameObject.Find("WORLD_MAIN").transform.position=GameObject.Find("WORLD_MAIN").GetComponent<goTo2>().list_of_pos[GameObject.Find("WORLD_MAIN").GetComponent<goTo2>().state];
		GameObject.Find("WORLD").GetComponent<goTo2>().enabled=true;
		GameObject.Find("LOCATION_BACKGROUND_FX").GetComponent<particles_size_by_state>().state=0;
		GameObject.Find("LOCATION_BACKGROUND_FX").GetComponent<particles_size_by_state>().delay=ALL.fps_current_1sec;
		GameObject.Find("button_enter_selected_world").GetComponent<Button>().enabled=false;
		GameObject.Find("button_enter_selected_world").GetComponent<scale_by_state>().state=0;
		// The sun effect is moved far away and reparented to its grandparent, taking it out of its
		// current parent.
		GameObject.Find("FX_SUN_WHOLE").transform.localPosition=UnityEngine.Vector3.one*1000;
		GameObject.Find("FX_SUN_WHOLE").transform.parent=GameObject.Find("FX_SUN_WHOLE").transform.parent.parent;
		GameObject.Find("solar_system_planet_naming").GetComponent<scale_by_state>().state=0;
		// Both planet visuals are pushed to x -1000000, far off screen, keeping their z.
		GameObject.Find("WORLD_VISUAL_mid").transform.localPosition=ALL.newVector3(-1000000,0,GameObject.Find("WORLD_VISUAL_mid").transform.localPosition.z);
		GameObject.Find("WORLD_VISUAL_mid2").transform.localPosition=ALL.newVector3(-1000000,0,GameObject.Find("WORLD_VISUAL_mid2").transform.localPosition.z);
        PlayerPrefs.SetInt("player_CURRENT_WORLD", WORLD_MANAGER.CURRENT_WORLD);
        ALL.WORLD_MANAGER_LINK.refresh_current_world_visual();
    }
	/// <summary>
	/// direction -1 steps left and 1 steps right; any other value changes no index but still
	/// refreshes names and arrows. The 20 blocks further button presses meanwhile.
	/// </summary>
	public	void solar_system_planets_move(int direction){
		min_time_to_press_any_button_again=20;
		GameObject.Find("WORLD_MAIN").GetComponent<goTo2>().state=1;
		solar_system_bg_blackened=false;
		if(direction==-1){
			//-----------------
			if(CURRENT_VISUALIZED_SOLAR_SYSTEM_WORLD>=0){
				CURRENT_VISUALIZED_SOLAR_SYSTEM_WORLD--;
				// Target x is (solar_system_posuv_count - index) * 5.226, e.g. posuv count 3 at
				// index 1 gives 10.452.
				GameObject.Find("WORLD_MAIN").GetComponent<goTo2>().list_of_pos[1]=ALL.newVector3((solar_system_posuv_count-CURRENT_VISUALIZED_SOLAR_SYSTEM_WORLD)*5.226f,0.5f,0);
				if(CURRENT_VISUALIZED_SOLAR_SYSTEM_WORLD==-1){
					solar_system_bg_blackened=true;
					GameObject.Find("FX_planet_bg_lens").GetComponent<ParticleSystem>().enableEmission=false;
				}
			}
			if(CURRENT_VISUALIZED_SOLAR_SYSTEM_WORLD!=-1){
				// Worlds up to PLAYER_LEVEL are drawn white with no label; later ones get RGB 0.2
				// at full alpha and a "?" label.
				if(CURRENT_VISUALIZED_SOLAR_SYSTEM_WORLD<= PlayerPrefs.GetInt("PLAYER_LEVEL")){
					ALL.pom_color=Color.white;
					current_visual_world_mid2.transform.Find("txt").GetComponent<TextMesh>().text="";
				}else{
					ALL.pom_color=(Color.black*4+Color.white)/5;
					current_visual_world_mid2.transform.Find("txt").GetComponent<TextMesh>().text="?";
				}
				// The update goes to current_visual_world_mid2, the visual not currently centered,
				// so the change appears on the incoming planet.
				ALL.WORLD_MANAGER_LINK.set_world_visual(current_visual_world_mid2,CURRENT_VISUALIZED_SOLAR_SYSTEM_WORLD,ALL.pom_color,true);
			}



		}else{
			// Moving right stops at solar_system_max_world_index and re-enables the lens particles
			// switched off at -1.
			if(direction==1 && CURRENT_VISUALIZED_SOLAR_SYSTEM_WORLD<solar_system_max_world_index){
				CURRENT_VISUALIZED_SOLAR_SYSTEM_WORLD++;
				GameObject.Find("WORLD_MAIN").GetComponent<goTo2>().list_of_pos[1]=ALL.newVector3((solar_system_posuv_count-CURRENT_VISUALIZED_SOLAR_SYSTEM_WORLD)*5.226f,0.5f,0);
				GameObject.Find("FX_planet_bg_lens").GetComponent<ParticleSystem>().enableEmission=true;

				if(CURRENT_VISUALIZED_SOLAR_SYSTEM_WORLD<= PlayerPrefs.GetInt("PLAYER_LEVEL")){
					ALL.pom_color=Color.white;
					current_visual_world_mid2.transform.Find("txt").GetComponent<TextMesh>().text="";
				}else{
					ALL.pom_color=(Color.black*4+Color.white)/5;
					current_visual_world_mid2.transform.Find("txt").GetComponent<TextMesh>().text="?";
				}
				ALL.WORLD_MANAGER_LINK.set_world_visual(current_visual_world_mid2,CURRENT_VISUALIZED_SOLAR_SYSTEM_WORLD,ALL.pom_color,true);
			}
		}
		// The title comes from planet_names_ plus the index, including planet_names_-1 at index
		// -1, and is copied to txt2.
		GameObject.Find("solar_system_planet_naming").transform.Find("txt1").GetComponent<TextMesh>().text=PlayerPrefs.GetString("planet_names_"+CURRENT_VISUALIZED_SOLAR_SYSTEM_WORLD);
		GameObject.Find("solar_system_planet_naming").transform.Find("txt2").GetComponent<TextMesh>().text=GameObject.Find("solar_system_planet_naming").transform.Find("txt1").GetComponent<TextMesh>().text;
		checkset_visual_buttons_left_right(CURRENT_VISUALIZED_SOLAR_SYSTEM_WORLD);

	}

	/// <summary>
	/// prev is hidden below index 0 and next at or above the maximum; re-enabling turns back on
	/// only B1, so B2 stays off once hidden.
	/// </summary>
	public void checkset_visual_buttons_left_right(int index){
		if(index<0){
			GameObject.Find("SOLAR_SYSTEM_BUTTONS_prev").GetComponent<Button>().enabled=false;
			GameObject.Find("SOLAR_SYSTEM_BUTTONS_prev").GetComponent<BoxCollider>().enabled=false;
			GameObject.Find("SOLAR_SYSTEM_BUTTONS_prev").transform.Find("B1").GetComponent<SpriteRenderer>().enabled=false;
			GameObject.Find("SOLAR_SYSTEM_BUTTONS_prev").transform.Find("B2").GetComponent<SpriteRenderer>().enabled=false;
		}else{
			GameObject.Find("SOLAR_SYSTEM_BUTTONS_prev").GetComponent<Button>().enabled=true;
			GameObject.Find("SOLAR_SYSTEM_BUTTONS_prev").GetComponent<BoxCollider>().enabled=true;
			GameObject.Find("SOLAR_SYSTEM_BUTTONS_prev").transform.Find("B1").GetComponent<SpriteRenderer>().enabled=true;
		}

		if(index>=solar_system_max_world_index){
			GameObject.Find("SOLAR_SYSTEM_BUTTONS_next").GetComponent<Button>().enabled=false;
			GameObject.Find("SOLAR_SYSTEM_BUTTONS_next").GetComponent<BoxCollider>().enabled=false;
			GameObject.Find("SOLAR_SYSTEM_BUTTONS_next").transform.Find("B1").GetComponent<SpriteRenderer>().enabled=false;
			GameObject.Find("SOLAR_SYSTEM_BUTTONS_next").transform.Find("B2").GetComponent<SpriteRenderer>().enabled=false;
		}else{
			GameObject.Find("SOLAR_SYSTEM_BUTTONS_next").GetComponent<Button>().enabled=true;
			GameObject.Find("SOLAR_SYSTEM_BUTTONS_next").GetComponent<BoxCollider>().enabled=true;
			GameObject.Find("SOLAR_SYSTEM_BUTTONS_next").transform.Find("B1").GetComponent<SpriteRenderer>().enabled=true;
		}
	}
	//reposition the 2 left and right planets
	public static void solar_system_planets_repositioning(){
		// When the centered visual sits left of center and the other is also left, the other is
		// moved 60 local units right, and the mirror case moves it left, so one visual always
		// waits on the side being approached.
		if(current_visual_world_mid!=null){
			if(current_visual_world_mid.transform.position.x+0.5f<0){// je schovany vlavo mimo obrazovky.. dame ho naspat do obrazovky
				if(current_visual_world_mid2.transform.position.x+0.5f<0){//kontrola vlavo
					current_visual_world_mid2.transform.localPosition=ALL.newVector3(current_visual_world_mid2.transform.localPosition.x+60,0,current_visual_world_mid2.transform.localPosition.z);
				}
			}
			if(current_visual_world_mid.transform.position.x-0.5f>0){
				if(current_visual_world_mid2.transform.position.x+0.5f>0){
					current_visual_world_mid2.transform.localPosition=ALL.newVector3(current_visual_world_mid2.transform.localPosition.x-60,0,current_visual_world_mid2.transform.localPosition.z);
				}
			}
		}








		
		// Whichever visual is nearer the origin in x and y becomes current_visual_world_mid, and
		// the other becomes mid2.
		if(Vector2.Distance(ALL.newVector2(GameObject.Find("WORLD_VISUAL_mid").transform.position.x,GameObject.Find("WORLD_VISUAL_mid").transform.position.y),Vector2.zero)<
		   Vector2.Distance(ALL.newVector2(GameObject.Find("WORLD_VISUAL_mid2").transform.position.x,GameObject.Find("WORLD_VISUAL_mid2").transform.position.y),Vector2.zero)){
			current_visual_world_mid=GameObject.Find("WORLD_VISUAL_mid");
			current_visual_world_mid2=GameObject.Find("WORLD_VISUAL_mid2");
		}else{
			current_visual_world_mid=GameObject.Find("WORLD_VISUAL_mid2");
			current_visual_world_mid2=GameObject.Find("WORLD_VISUAL_mid");
		}
		// The centered visual is lifted to local y 50 when its x is at or below 0.1 - 30*(posuv
		// count + 1), e.g. -119.9 for a count of 3, or when it lies within 0.2 of WORLD; otherwise
		// it stays at y 0.
		if(current_visual_world_mid.transform.localPosition.x<=0.1f-(30*(solar_system_posuv_count+1))
		   || Vector2.Distance(current_visual_world_mid.transform.position,GameObject.Find("WORLD").transform.position)<0.2f){
        	current_visual_world_mid.transform.localPosition=ALL.newVector3(current_visual_world_mid.transform.localPosition.x,50,current_visual_world_mid.transform.localPosition.z);
		}else current_visual_world_mid.transform.localPosition=ALL.newVector3(current_visual_world_mid.transform.localPosition.x,0,current_visual_world_mid.transform.localPosition.z);

		// The enter button is re-evaluated on every repositioning pass.
		solar_system_enter_planet_button_showing();



	}
	public static void solar_system_enter_planet_button_showing(){
		// Entering is offered only for the world equal to PLAYER_LEVEL; any other index, including
		// -1, hides the button.
		if(PlayerPrefs.GetInt("PLAYER_LEVEL")!=CURRENT_VISUALIZED_SOLAR_SYSTEM_WORLD){
			GameObject.Find("button_enter_selected_world").GetComponent<Button>().enabled=false;
			GameObject.Find("button_enter_selected_world").GetComponent<scale_by_state>().state=0;
		}else{
			GameObject.Find("button_enter_selected_world").GetComponent<Button>().enabled=true;
			GameObject.Find("button_enter_selected_world").GetComponent<scale_by_state>().state=1;
		}
	}
	/// <summary>
	/// Copies bg_13's rotation from b to a, and does nothing unless both have that child.
	/// </summary>
	public void mimize_worlds(GameObject a,GameObject b){
		if(a.transform.Find("bg_13")!=null && b.transform.Find("bg_13")!=null){
			a.transform.Find("bg_13").transform.localEulerAngles=b.transform.Find("bg_13").transform.localEulerAngles;
		}
	}
	//-----show info of element
	public void click_on_spaceship_circle(GameObject o){
		// The PlayerPrefs string keyed by the parent's name lists the part's elements; click_at
		// receives the point stored in ALL.pom_hit.
		last_clicked_spaceship=o;
		print("click_on_spaceship_circle   "+PlayerPrefs.GetString(o.transform.parent.name)+" "+ALL.je_v_stringu_nejaky_upgrade(PlayerPrefs.GetString(o.transform.parent.name)));
		ALL.SPACESHIP_BUILD_MANAGER_LINK.click_at(ALL.pom_hit.point.x,ALL.pom_hit.point.y,o.transform);
		//-------INFO SI UKAZ
		if(ALL.je_v_stringu_nejaky_element(PlayerPrefs.GetString(o.transform.parent.name))){
			ALL.WORLD_MANAGER_LINK.visual_update_CRAFTED_ELEMENTS_INFO("CRAFTED_ELEMENTS",1.12f);
			GameObject.Find("CRAFTED_ELEMENTS").GetComponent<goTo2>().state=1;
		}else if(ALL.je_v_stringu_nejaky_upgrade(PlayerPrefs.GetString(o.transform.parent.name))){
		}

		//-->setne
		for(int a=0;a<3;a++){
			// All three slots are cleared first, so a part with fewer element types leaves the
			// remaining slots empty and hidden.
			GameObject.Find("spaceship_info_craft").transform.Find("element_"+a).transform.Find("element_"+a+"_txt").GetComponent<TextMesh>().text="";
			GameObject.Find("spaceship_info_craft").transform.Find("element_"+a).GetComponent<SpriteRenderer>().enabled=false;
		}
		last_clicked_spaceship_element_types=ALL.remove_duplicate_chars_in_string(PlayerPrefs.GetString(o.transform.parent.name).ToUpper());
		for(int a=0;a<last_clicked_spaceship_element_types.Length;a++){
			// Shows the count of the upper-case letter in the stored string over the count in its
			// upper-cased copy, so upper-case letters count as done; e.g. "AaB" for A gives 1/2.
			GameObject.Find("spaceship_info_craft").transform.Find("element_"+a).transform.Find("element_"+a+"_txt").GetComponent<TextMesh>().text=((PlayerPrefs.GetString(o.transform.parent.name).Split(last_clicked_spaceship_element_types.ToUpper()[a])).Length-1)+"/"+(PlayerPrefs.GetString(o.transform.parent.name).ToUpper().Split(last_clicked_spaceship_element_types.ToUpper()[a]).Length-1);
			GameObject.Find("spaceship_info_craft").transform.Find("element_"+a).transform.Find("element_"+a+"_txt").GetComponent<TextMesh>().color=ALL.element_text_colors[GameEngine.premen_element_na_index(last_clicked_spaceship_element_types.ToUpper()[a])];
			GameObject.Find("spaceship_info_craft").transform.Find("element_"+a).GetComponent<SpriteRenderer>().enabled=true;
			// Sprite offset 0 is used when both counts match and 6 otherwise, picking the finished
			// or unfinished icon for that element.
			int pom=6;
			if(GameObject.Find("spaceship_info_craft").transform.Find("element_"+a).transform.Find("element_"+a+"_txt").GetComponent<TextMesh>().text.Split('/')[0]==GameObject.Find("spaceship_info_craft").transform.Find("element_"+a).transform.Find("element_"+a+"_txt").GetComponent<TextMesh>().text.Split('/')[1])pom=0;
			GameObject.Find("spaceship_info_craft").transform.Find("element_"+a).GetComponent<SpriteRenderer>().sprite=ALL.GAMEENGINE_LINK.shop_item_elements_list[pom+GameEngine.premen_element_na_index(last_clicked_spaceship_element_types.ToUpper()[a])];
		
		}
		//-->kontrola ci rovna je finished
		ALL.pom_bool=true;
		// Empty slots are skipped, so only shown elements decide completion.
		for(int a=0;a<3;a++){
			if(GameObject.Find("spaceship_info_craft").transform.Find("element_"+a).transform.Find("element_"+a+"_txt").GetComponent<TextMesh>().text!=string.Empty && GameObject.Find("spaceship_info_craft").transform.Find("element_"+a).transform.Find("element_"+a+"_txt").GetComponent<TextMesh>().text.Split('/')[0]!=GameObject.Find("spaceship_info_craft").transform.Find("element_"+a).transform.Find("element_"+a+"_txt").GetComponent<TextMesh>().text.Split('/')[1]){
				ALL.pom_bool=false;break;
			}
		}
		if(ALL.pom_bool){
			print("je finished asi");
			//akcia finished
			PlayerPrefs.SetString(o.transform.parent.name,string.Empty);
			GameObject.Find("spaceship_info_craft").transform.position=Vector3.one*1000;
			GameObject.Find("spaceship_info").transform.position= ALL.newVector3(o.transform.position.x,o.transform.position.y,-12);
			GameObject.Find("spaceship_info").transform.parent=o.transform;
			GameObject.Find("spaceship_info").transform.Find("name").GetComponent<TextMesh>().text=o.transform.parent.name.Split('_')[1];
		}else{
			GameObject.Find("spaceship_info").transform.position= Vector3.one*1000;
			GameObject.Find("spaceship_info_craft").transform.position=ALL.newVector3(o.transform.position.x,o.transform.position.y,-12);
			GameObject.Find("spaceship_info_craft").transform.parent=o.transform;
			GameObject.Find("spaceship_info_craft").transform.Find("name").GetComponent<TextMesh>().text=o.transform.parent.name.Split('_')[1];

		}



		//--------setni spaceship na novu poziciu
		SPACESHIP_BUILD_MANAGER.visualize_ship(GameObject.Find("spaceship"));

	}
	//--------misc functions
	public static string premen_male_na_velke(char znak,int pocet,string text){ //premeni male znaky na velke
		// The target is lower-cased first, then the first pocet matches are upper-cased; a
		// negative pocet never reaches 0, so it converts every match, e.g. ('A',2,"banana") gives
		// "bAnAna". ALL.pom_string2 is a shared buffer that this call overwrites.
		znak=(string.Empty+znak).ToLower()[0];
		ALL.pom_string2=string.Empty;
		for(int a=0;a<text.Length;a++){
			if(pocet!=0 && text[a]==znak){ ALL.pom_string2+=(string.Empty+znak).ToUpper()[0]; pocet--;}
			else ALL.pom_string2+=text[a];
		}
		return ALL.pom_string2;

	}
}
