using UnityEngine;
using UnityEngine.Advertisements;

public partial class Button : MonoBehaviour {

	//HLAVNA FUNKCIA!! obnovi boost tabulku ikonok podla aktualneho stavu boostu
	public static void refresh_boost () {
	
		// Icons run from 1 to 7 while "current boost" counts from 0. Icon i is the active one when
		// i equals current+1, icons below that are finished, and icons above it stay covered.
		for (int i = 1; i <= 7; i++) {
		
			//FX off preventivne
			GameObject.Find("boost_screen").transform.Find("FX_" + i).GetComponent<ParticleSystem>().enableEmission = false;

			//vypni vsetky batochy budzicikove a zapni cakror patriacu k aktualnemu boostu
			if (i == PlayerPrefs.GetInt("current boost") + 1) {
			
				//zapni batochu v boost aimeri
				GameObject.Find("boost_aimer_"+i).transform.Find("iconka").GetComponent<SpriteRenderer>().enabled = true;

				//zapni budzenie
				GameObject.Find("boost_aimer_"+i).transform.Find("iconka").GetComponent<FX_CONTINUITY>().enabled = true;	

				//uzatvor ikonky v okne boost ak je dany boost hned pripraveny na aktivaciu (skusening bol dosiahnuty)
				//+FX on
				GameObject.Find("boost_screen").transform.Find("FX_" + i).GetComponent<ParticleSystem>().enableEmission = true;
			
			}else{
				
				//vypni batuchu v boost aimeri
				GameObject.Find("boost_aimer_"+i).transform.Find("iconka").GetComponent<SpriteRenderer>().enabled = false;
				
				//vypni budzenie
				GameObject.Find("boost_aimer_"+i).transform.Find("iconka").GetComponent<FX_CONTINUITY>().enabled = false;	
				
			}	

			//zapni vsetko zakryvajuce v boost okne
			GameObject.Find("visual_look_boost_"+i).transform.Find("bdb").GetComponent<BoxCollider>().enabled = true;
			// Every cover is first reset to locked and dim. The two checks below then uncover or
			// re-tint it, so this order matters.
			GameObject.Find("visual_look_boost_"+i).transform.Find("bdb").GetComponent<SpriteRenderer>().enabled = true;
			// The tint blends 2 parts black with 3 parts COLOR_BLACK_EMPTY.
			GameObject.Find("visual_look_boost_"+i).transform.Find("bdb").GetComponent<SpriteRenderer>().color = (Color.black*2 + ALL.COLOR_BLACK_EMPTY*3)/5;
			
			//vypni vsetky checky boostu v okne
			GameObject.Find("boost_db_"+i+"_done").GetComponent<SpriteRenderer>().enabled = false;
			
			//preskumaj levely vo visual aimery a ak skusanost presiahla uzat boost, uzatvor boost v okne boost
			
			if (i <= PlayerPrefs.GetInt("current boost")+1) {
				// The covers on the active and finished boosts are removed so those icons can be
				// clicked.
				GameObject.Find("visual_look_boost_"+i).transform.Find("bdb").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("visual_look_boost_"+i).transform.Find("bdb").GetComponent<SpriteRenderer>().enabled = false;
			}
			
			
			//aktivne boosty zvyraznime a pridame check na znameni hotovosti						
			if (i < PlayerPrefs.GetInt("current boost")+1) {
				// Finished boosts get their cover back with no collider, tinted 4 parts black to 1
				// part COLOR_BLACK_EMPTY, and show a done check.
				GameObject.Find("visual_look_boost_"+i).transform.Find("bdb").GetComponent<SpriteRenderer>().enabled = true;
				GameObject.Find("visual_look_boost_"+i).transform.Find("bdb").GetComponent<SpriteRenderer>().color = (Color.black*4 + ALL.COLOR_BLACK_EMPTY)/5; //strednej farby je tu
				
				GameObject.Find("boost_db_"+i+"_done").GetComponent<SpriteRenderer>().enabled = true;
			}

		}


	}

	//pozriem ci split na reklame bezi novsi ako 5 sek a az potom spustam akciu
	//tuto myslienku nemozem pouzit na mini-odmeny, pretoze ak ak ne-plati ani jedna z 2 podmienok, nemam co okamzite odmenit, tak nechavam odmenu na druhy clovek
	public void post_check_skutocne_otvorenie_reklamy() {

		// Rewards are only granted if at least 4 seconds of real time have passed since pom_time.
		// realtimeSinceStartup keeps counting while the game is paused behind the advert. A
		// shorter gap is treated as an advert that never really played, so nothing is granted and
		// the player is asked to retry.
		if (Time.realtimeSinceStartup - pom_time < 4.0f) {
			FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE("ADV NOT PROPERLY OPENED\nTRY AGAIN..", 0, 0, 0, Color.red);
			return;
		}	
		ALL.FX_MANAGER_LINK.particle_efekt2 = true;
		ALL.SOUND_MANAGER_LINK.zvuk_fx_12 = true;
		
		
		//odvratit zobrazenie ads na 3 minuty
		SLOTS.adtime = Time.time + Random.Range(120, 180);
		// Both ad timers are pushed forward. Random.Range with int arguments excludes the upper
		// bound, so the forced-ad delay is 120 to 179 seconds.
		SLOTS.adtime_voluntary = Time.time + SLOTS.TIME_BETWEEN_FREE_SPIN_ADS;
		
		//nastavit boost, ktory bol zavolany ako prvy
		PlayerPrefs.SetInt("boost " + pom_int, 1); //aby sa pri starte levelu vedel urcit okamzity odmen v okne boost - niektore (malo dolezite boosty odmenia okamzite)
		// The boost flag is written and "current boost" is advanced before refresh_boost runs, so
		// the screen shows this boost as done. For example, finishing boost 3 moves "current
		// boost" from 2 to 3, and icon 4 then becomes the active one.
		PlayerPrefs.SetInt("current boost", PlayerPrefs.GetInt("current boost")+1);

		
		
		//zvysim celkovy pocet boostov a okamzite zapnem dalsi boost na odkryvanie (pokial je rozsirovanie stastia, tak da A POUZIJEM TO)
		int pom_counter = 0;
		bool pom_BOOL = false; 
		
		// pom_int selects the boost. Cases 1, 2, 4 and 5 pay 500 coins and case 6 pays 1000. Cases
		// 3 and 7 pay no coins and start a minigame instead. Any other value pays nothing but
		// still advances "current boost".
		switch (pom_int) {
		case 1:	pom_counter = 500; break; //slot-upcoming-win-all-win faster
		case 2:	pom_counter = 500;	break; //freeze-winline
		case 3:	pom_BOOL = true; break; //fast-paradise_gems
		case 4:	pom_counter = 500;	break; //nekonecno-touched_reels-bonus-super_pick
		case 5:	pom_counter = 500;	break; //DD-treasure_flex_double
		case 6:	pom_counter = 1000; break; //nekonecno-perfect_dice-bonus-luckyrush
		case 7:	pom_BOOL = true;	break; //stastie-median_touch-fruit_blitz_hyper-choose_spins
		}
		
		//pripadne aj okamzitu odmenu
		if (pom_counter != 0) {
			GameObject.Find ("boost_db_" + pom_int + "_done").GetComponent<SpriteRenderer> ().enabled = true;
			PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + pom_counter);
			FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE("YOU EARNED REWARD\n+" + pom_counter, 0, 0, 0, new Color());
			
			//FX su spustane vyssie, po otvorenio bossu okna
			ALL.FX_MANAGER_LINK.mince_dazd_z_dola_nahodily = true;
			
			//refresh zobrazenie sumy accountu
			SLOTS.refresh_money();

		}
		//pripadne aj odmena minihra
		else if (pom_BOOL) {
			FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE("YOU EARNED MINIGAME REWARD!", 0, 0, 0, new Color());
			// The boost window is closed before the minigame starts. The minigame runs its own
			// environment FX, and those must not be overwritten by new FX.
			close_boost_window();
			
			//rand minihra pusti FX env swap - tie sa nesmu prepisat novymi FX
			START_RANDOM_MINIGAME();
		}


		//ak smem zapnut vsetky batochy - a tu to je aj FEATURA
		if (pom_int == 7) {
			for (int i = 1; i <= 7; i++) {
			
				PlayerPrefs.SetInt("boost " + i, 0);
			}
			PlayerPrefs.SetInt("current boost", 0);
			PlayerPrefs.SetInt("boost done seven", PlayerPrefs.GetInt("boost done seven")+1);
			
		}

		//nezatvaram, len updatnem vsetko. Pokial mi do-updatne jeden z buttonov, update sa B U D E opakovat!
		refresh_boost();
	}







	//ALL IN ONE otvaram xp boost reklamou
	//tuto myslienku nemozem pouzit na mini-odmeny, pretoze ak ak ne-plati ani jedna z 2 podmienok, nemam co okamzite odmenit, tak nechavam odmenu na druhy clovek
	public void ACTION_XP_BOOST_YES() {
		
		// This cancels any pending Invoke of this handler so that one advert grants the reward
		// only once. Every ACTION_*_YES method below starts the same way.
		CancelInvoke("ACTION_XP_BOOST_YES");
		
		if (Time.realtimeSinceStartup - pom_time < 4.0f) {
			FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE("ADV NOT PROPERLY OPENED\nTRY AGAIN..", 0, 0, 0, Color.red);
			return;
		}	
		//odvratit zobrazenie ads na 3 minuty
		SLOTS.adtime = Time.time + Random.Range(120, 180);
		SLOTS.adtime_voluntary = Time.time + SLOTS.TIME_BETWEEN_FREE_SPIN_ADS;
		
		
		// Each advert adds to a stored counter. Here the XP boost gets 50, hyper spins get 25, 2X
		// luck gets 10, 2X wins gets 5 and free spins get 10.
		PlayerPrefs.SetInt("XP BOOST COUNTER",PlayerPrefs.GetInt("XP BOOST COUNTER") + 50);
		
		ALL.FX_MANAGER_LINK.stars_dazd_z_hora = true;
		ALL.SOUND_MANAGER_LINK.zvuk_fx_12 = true;
		
		ALL.ZAPNI_VYPNI_BLUR_LINK.vypni_blur = true;
		GameObject.Find("action_visual_XP_BOOST").GetComponent<goTo2>().state = 1;
		
		GameObject.Find("ACTION_XP_BOOST").GetComponent<scale_by_state>().state = 0;
		GameObject.Find("ACTION_XP_BOOST").GetComponent<scale_by_state>().hide_faster_and_faster = true;
			
		// countdown_next(1) starts the cooldown before this button can be offered again.
		GameObject.Find("ACTION_XP_BOOST").GetComponent<DateTime_CHECKER>().countdown_next(1);
		
	}

	//ALL IN ONE otvaram HYPER SPINS reklamou
	//tuto myslienku nemozem pouzit na mini-odmeny, pretoze ak ak ne-plati ani jedna z 2 podmienok, nemam co okamzite odmenit, tak nechavam odmenu na druhy clovek
	public void ACTION_HYPER_SPINS_YES() {
		
		CancelInvoke("ACTION_HYPER_SPINS_YES");
		
		if (Time.realtimeSinceStartup - pom_time < 4.0f) {
			FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE("ADV NOT PROPERLY OPENED\nTRY AGAIN..", 0, 0, 0, Color.red);
			return;
		}	
		//odvratit zobrazenie ads na 3 minuty
		SLOTS.adtime = Time.time + Random.Range(120, 180);
		SLOTS.adtime_voluntary = Time.time + SLOTS.TIME_BETWEEN_FREE_SPIN_ADS;
		
		
		PlayerPrefs.SetInt("HYPER SPINS COUNTER",PlayerPrefs.GetInt("HYPER SPINS COUNTER") + 25);
		
		ALL.FX_MANAGER_LINK.stars_dazd_z_hora = true;
		ALL.SOUND_MANAGER_LINK.zvuk_fx_12 = true;
		
		ALL.ZAPNI_VYPNI_BLUR_LINK.vypni_blur = true;
		GameObject.Find("action_visual_HYPER_SPINS").GetComponent<goTo2>().state = 1;
		
		GameObject.Find("ACTION_HYPER_SPINS").GetComponent<scale_by_state>().state = 0;
		GameObject.Find("ACTION_HYPER_SPINS").GetComponent<scale_by_state>().hide_faster_and_faster = true;
			
		GameObject.Find("ACTION_HYPER_SPINS").GetComponent<DateTime_CHECKER>().countdown_next(1);
		
	}

	//ALL IN ONE otvaram 2X LUCK reklamou
	//tuto myslienku nemozem pouzit na mini-odmeny, pretoze ak ak ne-plati ani jedna z 2 podmienok, nemam co okamzite odmenit, tak nechavam odmenu na druhy clovek
	public void ACTION_2X_LUCK_YES() {
		
		CancelInvoke("ACTION_2X_LUCK_YES");
		
		if (Time.realtimeSinceStartup - pom_time < 4.0f) {
			FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE("ADV NOT PROPERLY OPENED\nTRY AGAIN..", 0, 0, 0, Color.red);
			return;
		}	
		//odvratit zobrazenie ads na 3 minuty
		SLOTS.adtime = Time.time + Random.Range(120, 180);
		SLOTS.adtime_voluntary = Time.time + SLOTS.TIME_BETWEEN_FREE_SPIN_ADS;
		
		
		PlayerPrefs.SetInt("2X LUCK COUNTER",PlayerPrefs.GetInt("2X LUCK COUNTER") + 10);
		
		ALL.FX_MANAGER_LINK.stvorlistok_dazd_z_hora = true;
		ALL.SOUND_MANAGER_LINK.zvuk_fx_12 = true;
		
		ALL.ZAPNI_VYPNI_BLUR_LINK.vypni_blur = true;
		GameObject.Find("action_visual_2X_LUCK").GetComponent<goTo2>().state = 1;
		
		GameObject.Find("ACTION_2X_LUCK").GetComponent<scale_by_state>().state = 0;
		GameObject.Find("ACTION_2X_LUCK").GetComponent<scale_by_state>().hide_faster_and_faster = true;
			
		GameObject.Find("ACTION_2X_LUCK").GetComponent<DateTime_CHECKER>().countdown_next(1);
		
	}

	//ALL IN ONE otvaram 2X WINS reklamou
	//tuto myslienku nemozem pouzit na mini-odmeny, pretoze ak ak ne-plati ani jedna z 2 podmienok, nemam co okamzite odmenit, tak nechavam odmenu na druhy clovek
	public void ACTION_2X_WINS_YES() {
		
		CancelInvoke("ACTION_2X_WINS_YES");
		
		if (Time.realtimeSinceStartup - pom_time < 4.0f) {
			FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE("ADV NOT PROPERLY OPENED\nTRY AGAIN..", 0, 0, 0, Color.red);
			return;
		}	
		//odvratit zobrazenie ads na 3 minuty
		SLOTS.adtime = Time.time + Random.Range(120, 180);
		SLOTS.adtime_voluntary = Time.time + SLOTS.TIME_BETWEEN_FREE_SPIN_ADS;
		
		
		PlayerPrefs.SetInt("2X WINS COUNTER",PlayerPrefs.GetInt("2X WINS COUNTER") + 5);
		
		ALL.FX_MANAGER_LINK.ruby_dazd_z_hora = true;
		ALL.SOUND_MANAGER_LINK.zvuk_fx_12 = true;
		
		ALL.ZAPNI_VYPNI_BLUR_LINK.vypni_blur = true;
		GameObject.Find("action_visual_2X_WINS").GetComponent<goTo2>().state = 1;
		
		GameObject.Find("ACTION_2X_WINS").GetComponent<scale_by_state>().state = 0;
		GameObject.Find("ACTION_2X_WINS").GetComponent<scale_by_state>().hide_faster_and_faster = true;
			
		GameObject.Find("ACTION_2X_WINS").GetComponent<DateTime_CHECKER>().countdown_next(1);
		
	}

	//ALL IN ONE otvaram FREE_SPINS reklamou
	//tuto myslienku nemozem pouzit na mini-odmeny, pretoze ak ak ne-plati ani jedna z 2 podmienok, nemam co okamzite odmenit, tak nechavam odmenu na druhy clovek
	public void ACTION_FREE_SPINS_YES() {
		
		CancelInvoke("ACTION_FREE_SPINS_YES");
		
		if (Time.realtimeSinceStartup - pom_time < 4.0f) {
			FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE("ADV NOT PROPERLY OPENED\nTRY AGAIN..", 0, 0, 0, Color.red);
			return;
		}
		//odvratit zobrazenie ads na 3 minuty
		SLOTS.adtime = Time.time + Random.Range(120, 180);
		SLOTS.adtime_voluntary = Time.time + SLOTS.TIME_BETWEEN_FREE_SPIN_ADS;
		
		
		PlayerPrefs.SetInt("FREE SPINS COUNTER",PlayerPrefs.GetInt("FREE SPINS COUNTER") + 10);
		
		//FX nemam
		ALL.SOUND_MANAGER_LINK.zvuk_fx_12 = true;
		
		ALL.ZAPNI_VYPNI_BLUR_LINK.vypni_blur = true;
		GameObject.Find("action_visual_FREE_SPINS").GetComponent<goTo2>().state = 1;
		
		GameObject.Find("ACTION_FREE_SPINS").GetComponent<scale_by_state>().state = 0;
		GameObject.Find("ACTION_FREE_SPINS").GetComponent<scale_by_state>().hide_faster_and_faster = true;
			
		GameObject.Find("ACTION_FREE_SPINS").GetComponent<DateTime_CHECKER>().countdown_next(1);
		
	}
	//ALL IN ONE otvaram SECRET WORLD reklamou
	//tuto myslienku nemozem pouzit na mini-odmeny, pretoze ak ak ne-plati ani jedna z 2 podmienok, nemam co okamzite odmenit, tak nechavam odmenu na druhy clovek
	public void ACTION_UNLOCK_NEW_WORLD_YES() {
		
		CancelInvoke("ACTION_UNLOCK_NEW_WORLD_YES");
		
		if (Time.realtimeSinceStartup - pom_time < 4.0f) {
			FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE("ADV NOT PROPERLY OPENED\nTRY AGAIN..", 0, 0, 0, Color.red);
			return;
		}
		//odvratit zobrazenie ads na 3 minuty
		SLOTS.adtime = Time.time + Random.Range(120, 180);
		SLOTS.adtime_voluntary = Time.time + SLOTS.TIME_BETWEEN_FREE_SPIN_ADS;
		
		PlayerPrefs.SetInt("SECRET WORLD COUNTER",PlayerPrefs.GetInt("SECRET WORLD COUNTER") + 1);
		
		//FX nemam pokial
		ALL.SOUND_MANAGER_LINK.zvuk_fx_12 = true;
		
		ALL.ZAPNI_VYPNI_BLUR_LINK.vypni_blur = true;
		
		GameObject.Find("ACTION_UNLOCK_NEW_WORLD").GetComponent<scale_by_state>().state = 0;
		GameObject.Find("ACTION_UNLOCK_NEW_WORLD").GetComponent<scale_by_state>().hide_faster_and_faster = true;
			
		GameObject.Find("ACTION_UNLOCK_NEW_WORLD").GetComponent<DateTime_CHECKER>().countdown_next(1);
		
	}

	//ALL IN ONE otvaram SECRET MINIGAME reklamou
	//tuto myslienku nemozem pouzit na mini-odmeny, pretoze ak ak ne-plati ani jedna z 2 podmienok, nemam co okamzite odmenit, tak nechavam odmenu na druhy clovek
	public void ACTION_UNLOCK_MINIGAME_YES() {
		
		CancelInvoke("ACTION_UNLOCK_MINIGAME_YES");
		
		if (Time.realtimeSinceStartup - pom_time < 4.0f) {
			FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE("ADV NOT PROPERLY OPENED\nTRY AGAIN..", 0, 0, 0, Color.red);
			return;
		}
		//odvratit zobrazenie ads na 3 minuty
		SLOTS.adtime = Time.time + Random.Range(120, 180);
		SLOTS.adtime_voluntary = Time.time + SLOTS.TIME_BETWEEN_FREE_SPIN_ADS;
		
		PlayerPrefs.SetInt("SECRET MINIGAME COUNTER",PlayerPrefs.GetInt("SECRET MINIGAME COUNTER") + 1);
		
		//FX nemam pokial
		ALL.SOUND_MANAGER_LINK.zvuk_fx_12 = true;
		
		ALL.ZAPNI_VYPNI_BLUR_LINK.vypni_blur = true;
		
		GameObject.Find("ACTION_UNLOCK_MINIGAME").GetComponent<scale_by_state>().state = 0;
		GameObject.Find("ACTION_UNLOCK_MINIGAME").GetComponent<scale_by_state>().hide_faster_and_faster = true;
			
		GameObject.Find("ACTION_UNLOCK_MINIGAME").GetComponent<DateTime_CHECKER>().countdown_next(1);
		
		//tuto je vnutri, lebo setting by mie sokol na akom mieste je riziko
		PlayerPrefs.SetInt("MINIGAME_CURRENT_RISK_LEVEL", 500);
		
		//NATO aby blur nebol pocas minihry nepotrebne dlho otvoreny, volam mini hru par klikov od prepnutia zo slotu
		if (PlayerPrefs.GetInt("SECRET MINIGAME COUNTER") == 1) {
			START_MINIGAME_DICE();
		}
		else {
			if (PlayerPrefs.GetInt("SECRET MINIGAME COUNTER") == 2) {
				START_MINIGAME_TREASURE();
			}
		}
		
	}

	//ALL IN ONE otvaram LEVELUP reklamou
	//tuto myslienku nemozem pouzit na mini-odmeny, pretoze ak ak ne-plati ani jedna z 2 podmienok, nemam co okamzite odmenit, tak nechavam odmenu na druhy clovek
	public void ACTION_LEVELUP_YES() {
		
		CancelInvoke("ACTION_LEVELUP_YES");
		
		if (Time.realtimeSinceStartup - pom_time < 4.0f) {
			FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE("ADV NOT PROPERLY OPENED\nTRY AGAIN..", 0, 0, 0, Color.red);
			return;
		}
		//odvratit zobrazenie ads na 3 minuty
		SLOTS.adtime = Time.time + Random.Range(120, 180);
		SLOTS.adtime_voluntary = Time.time + SLOTS.TIME_BETWEEN_FREE_SPIN_ADS;
		
		//FX nemam pokial
		ALL.SOUND_MANAGER_LINK.zvuk_fx_12 = true;
		
		ALL.ZAPNI_VYPNI_BLUR_LINK.vypni_blur = true;
		
		
		
		
		//LEVELUP logika tu priamo!!
		PlayerPrefs.SetInt("spin_counter", PlayerPrefs.GetInt("levelup_req_spins_" + PlayerPrefs.GetInt("level")));
		
	
		
		GameObject.Find("ACTION_LEVELUP").GetComponent<scale_by_state>().state = 0;
		GameObject.Find("ACTION_LEVELUP").GetComponent<scale_by_state>().hide_faster_and_faster = true;
			
		GameObject.Find("ACTION_LEVELUP").GetComponent<DateTime_CHECKER>().countdown_next(1);
		
	}

	//ALL IN ONE otvaram EXTRA_CHEST reklamou
	//tuto myslienku nemozem pouzit na mini-odmeny, pretoze ak ak ne-plati ani jedna z 2 podmienok, nemam co okamzite odmenit, tak nechavam odmenu na druhy clovek
	public void ACTION_EXTRA_CHEST_YES() {
		
		CancelInvoke("ACTION_EXTRA_CHEST_YES");
		
		if (Time.realtimeSinceStartup - pom_time < 4.0f) {
			FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE("ADV NOT PROPERLY OPENED\nTRY AGAIN..", 0, 0, 0, Color.red);
			return;
		}
		//odvratit zobrazenie ads na 3 minuty
		SLOTS.adtime = Time.time + Random.Range(120, 180);
		SLOTS.adtime_voluntary = Time.time + SLOTS.TIME_BETWEEN_FREE_SPIN_ADS;
		
		//EXTRA CHEST pusta v 3 variantach
		if (FindObjectOfType<TREASURE_MANAGER_SCRIPT>() != null) {
			FindObjectOfType<TREASURE_MANAGER_SCRIPT>().number_of_openings++;

		} else if (FindObjectOfType<MANY_CHESTS_MANAGER>() != null) {
			FindObjectOfType<MANY_CHESTS_MANAGER>().total_openings_maximum++;
			FindObjectOfType<MANY_CHESTS_MANAGER>().print_text_win();
		}
		else if (FindObjectOfType<ROLL_MANAGER>() != null) {
			FindObjectOfType<ROLL_MANAGER>().number_of_openings++;
		}
		
		//FX - RAND ULTRA BOOM
		Instantiate(Camera.main.GetComponent<SLOTS>().reward_boom_prefab_with_only_bigger_fx, new Vector3(0,0, -80.5f), new Quaternion());

		FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE("+1 EXTRA CHEST TRY", 0, 2.75f, 0, new Color());
		
		
		ALL.SOUND_MANAGER_LINK.zvuk_fx_12 = true;
		
		ALL.ZAPNI_VYPNI_BLUR_LINK.vypni_blur = true;
		
		GameObject.Find("ACTION_EXTRA_CHEST").GetComponent<scale_by_state>().state = 0;
		GameObject.Find("ACTION_EXTRA_CHEST").GetComponent<scale_by_state>().hide_faster_and_faster = true;
			
		ALL.FX_MANAGER_LINK.particle_efekt1 = true;
		
	}

	//ALL IN ONE otvaram 500 reklamou - notzy statko na meste
	//tuto myslienku nemozem pouzit na mini-odmeny, pretoze ak ak ne-plati ani jedna z 2 podmienok, nemam co okamzite odmenit, tak nechavam odmenu na druhy clovek
	public void ACTION_500_YES() {
		
		CancelInvoke("ACTION_500_YES");
		
		if (Time.realtimeSinceStartup - pom_time < 4.0f) {
			FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE("ADV NOT PROPERLY OPENED\nTRY AGAIN..", 0, 0, 0, Color.red);
			return;
		}
		//odvratit zobrazenie ads na 3 minuty
		SLOTS.adtime = Time.time + Random.Range(120, 180);
		SLOTS.adtime_voluntary = Time.time + SLOTS.TIME_BETWEEN_FREE_SPIN_ADS;
		
		GameObject.Find("ACTION_500").GetComponent<scale_by_state>().state = 0;
		GameObject.Find("ACTION_500").GetComponent<scale_by_state>().hide_faster_and_faster = true;
		
		PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + 500);
		
		ALL.pom_obj = GameObject.Instantiate(Camera.main.GetComponent<SLOTS>().reward_boom_prefab, transform.position + new Vector3(0,0, -0.5f), new Quaternion()) as GameObject;
		ALL.pom_obj.GetComponent<TextMesh>().text = "+500";
		
		//FX AUTO
		ALL.FX_MANAGER_LINK.mince_dazd_z_dola_nahodily = true;
		
		ALL.SOUND_MANAGER_LINK.zvuk_fx_12 = true;
		
		ALL.ZAPNI_VYPNI_BLUR_LINK.vypni_blur = true;
		
		SLOTS.refresh_money();
		
		GameObject.Find("ACTION_500").GetComponent<DateTime_CHECKER>().countdown_next(1);
		
	}
	
	//ALL IN ONE otvaram EXTRA DICE reklamou
	//tuto myslienku nemozem pouzit na mini-odmeny, pretoze ak ak ne-plati ani jedna z 2 podmienok, nemam co okamzite odmenit, tak nechavam odmenu na druhy clovek
	public void ACTION_EXTRA_DICE_YES() {
		
		CancelInvoke("ACTION_EXTRA_DICE_YES");
		
		if (Time.realtimeSinceStartup - pom_time < 4.0f) {
			FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE("ADV NOT PROPERLY OPENED\nTRY AGAIN..", 0, 0, 0, Color.red);
			return;
		}
		//odvratit zobrazenie ads na 3 minuty
		SLOTS.adtime = Time.time + Random.Range(120, 180);
		SLOTS.adtime_voluntary = Time.time + SLOTS.TIME_BETWEEN_FREE_SPIN_ADS;
		
		//extra DICE pusta v 2 variantach - Kostka alebo minca
		if (FindObjectOfType<DICE_MANAGER>() != null) {
			FindObjectOfType<DICE_MANAGER>().makeExtraDiceRoll();
			
		} else if (FindObjectOfType<COIN_MANAGER>() != null) {
			FindObjectOfType<COIN_MANAGER>().makeExtraTossRoll();
		}

		
		ALL.SOUND_MANAGER_LINK.zvuk_fx_12 = true;
		
		ALL.ZAPNI_VYPNI_BLUR_LINK.vypni_blur = true;
		
		GameObject.Find("ACTION_EXTRA_DICE").GetComponent<scale_by_state>().state = 0;
		GameObject.Find("ACTION_EXTRA_DICE").GetComponent<scale_by_state>().hide_faster_and_faster = true;
		
		
		FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE("+1 EXTRA TRY", 3f, 2.75f, 0, new Color());
		
		ALL.FX_MANAGER_LINK.particle_efekt1 = true;
	}
	
	//ALL IN ONE otvaram EXTRA SPIN reklamou
	//tuto myslienku nemozem pouzit na mini-odmeny, pretoze ak ak ne-plati ani jedna z 2 podmienok, nemam co okamzite odmenit, tak nechavam odmenu na druhy clovek
	public void ACTION_EXTRA_SPIN_YES() {
		
		CancelInvoke("ACTION_EXTRA_SPIN_YES");
		
		if (Time.realtimeSinceStartup - pom_time < 4.0f) {
			FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE("ADV NOT PROPERLY OPENED\nTRY AGAIN..", 0, 0, 0, Color.red);
			return;
		}
		//odvratit zobrazenie ads na 3 minuty
		SLOTS.adtime = Time.time + Random.Range(120, 180);
		SLOTS.adtime_voluntary = Time.time + SLOTS.TIME_BETWEEN_FREE_SPIN_ADS;
		
		ALL.SOUND_MANAGER_LINK.zvuk_fx_12 = true;
		ALL.FX_MANAGER_LINK.fx_a_extra_spin = true;
		ALL.FX_MANAGER_LINK.particle_efekt1 = true;
		
		ALL.ZAPNI_VYPNI_BLUR_LINK.vypni_blur = true;
		
		GameObject.Find("ACTION_EXTRA_WOF_SPIN").GetComponent<scale_by_state>().state = 0;
		GameObject.Find("ACTION_EXTRA_WOF_SPIN").GetComponent<scale_by_state>().hide_faster_and_faster = true;
		
		
		
		//vycistit este vyhercov za spiny na okne
		FindObjectOfType<WHEEL_OF_FORTUNE_MANAGER>().refresh_wheel_vyhry_info(FindObjectOfType<WHEEL_OF_FORTUNE_MANAGER>().total_koleso_vyhra);
		
		
		//ZAROVEN PRIAMO ZAPNEM START SPIN BUTTON aby sa v DARK videlo ze vyprn
		setAllButtonsInMainHangarActive("button_wheel_start_spin_dark", false);
		
	}

	//ALL IN ONE otvaram PAYTABLE
	public void OPEN_PAYTABLE() {
		
		stop_autospin_if_active();
		
		ALL.ZAPNI_VYPNI_BLUR_LINK.zapni_blur = true;
		
		//prepnem na prvu page
		SLOTS.paytable_open_page_one();
		
		
		//NAPOVEDA
		PlayerPrefs.SetInt("napoveda_paytable", 1);
		
		// The help prefab is shown only once, tracked through "napoveda_paytable2". While it is
		// shown, button presses are blocked for 40.
		if (PlayerPrefs.GetInt("napoveda_paytable2") == 0) {
			min_time_to_press_any_button_again = 40;
			Instantiate(ALL.SLOTS_LINK.napoveda_inside_paytable);
			PlayerPrefs.SetInt("napoveda_paytable2", 1);
		}
		
	}
		
	//ALL IN ONE dokoncenie LEVEL UP FLOW
	public void dokonci_levelup() {
		//smaz blur
		ALL.ZAPNI_VYPNI_BLUR_LINK.vypni_blur = true;
		
		//schovam success widget
		GameObject.Find("level_up").GetComponent<goTo2>().state = 0;
		
		//zvysim level o 1 - stupen. IBA PRIAMO NA LIVE BONUSOVY WORLD MAM TELEPORT FUNKCIU NA WIN
		PlayerPrefs.SetInt("level", PlayerPrefs.GetInt("level") + 1);
		//1.	HIDDEN - ak by mu uletel bonus tak mu dam peniaz navyse
		PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + 2500);
		
		//2.	SHOWN - vypis overlay text
		FX_MANAGER.vypis_text_na_screen_DEFAULT_MIDDLE("LEVELUP REWARD\n+2500 COINS", 0, 0, 0, new Color());
		
		//3.	HIDDEN - A FIT CO BY EHM TIE FREE SPINY V REWARD-HANGAR
		PlayerPrefs.SetInt("FREE SPINS COUNTER", PlayerPrefs.GetInt("FREE SPINS COUNTER") + 10);
		GameObject.Find("action_visual_FREE_SPINS").GetComponent<goTo2>().state = 1;

		//4.	SHOWN - FX
		ALL.FX_MANAGER_LINK.stars_dazd_z_hora = true;
		
		//5.refresh - money!!
		SLOTS.refresh_money();
		
		//vynulujem us visual xp v aimery
		Camera.main.GetComponent<SLOTS>().refresh_experience();
		
		//refreshnem level nahory
		GameObject.Find("txt_level").GetComponent<TextMesh>().text = "" + (1 + PlayerPrefs.GetInt("level"));
		
		//aj boosty a pozadia pripadne vizualne !!!
		ALL.SLOT_WORLDS_MANAGER_LINK.refresh_slot_worlds_visual();
		
		//obnovim aj motanie sa gule
		if (!GameObject.Find("tittle_screen").GetComponent<BoxCollider>().enabled) {
			// The main hangar buttons are refreshed only when the title screen's collider is
			// disabled.
			setAllButtonsInMainHangarActive(GameObject.Find("tittle_screen"), false);
		}
		
		
		//ak sa nieco zmenilo, tak zavolam FX env bubble change
		if (ALL.SLOT_WORLDS_MANAGER_LINK.new_world_unlocked_on_change_sprite != null) {
			
			ALL.FX_MANAGER_LINK.new_world_unlocked_reward_fx = true;
			ALL.FX_MANAGER_LINK.new_world_unlocked = ALL.SLOT_WORLDS_MANAGER_LINK.new_world_unlocked_on_change_sprite;
		}


	}
	
	//ALL IN ONE open bonusovy okno. OBICAJNY FLOW - menu do order botoonov, okraj po ktorom mozem klikat
	//NENE!!!!! Ziadne NOVE ZOBRAZENIA AIMERA - logiky obnov aby som vobec ukazal aj udaje nove
	public void open_boost_TOTAL() {
		
		open_boost_window();
		
		//aby bolo tlacidlo STLACITELNE treba dat mu mensi scale. Toto samozrejme robim ja
		GameObject.Find("bonus_screen").GetComponent<scale_by_state>().state = 0;
		GameObject.Find("bonus_screen").GetComponent<scale_by_state>().move_away_when_too_small = true;
		
		//udatne spravne viac
		refresh_boost();
		
		//napoveda
		if (PlayerPrefs.GetInt("napoveda_open_boost") == 0) {
			
			Instantiate(ALL.SLOTS_LINK.napoveda_boost_inside);
			
			PlayerPrefs.SetInt("napoveda_open_boost", 1);
		}
	}
	
	
	
}
