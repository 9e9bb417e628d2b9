/*
 * Picks the final symbol grid for a spin and scores it against a fixed set of paylines.
 * DEFAULT_WORLDS_start_spinning_proces2 draws several grids with
 * DEFAULT_WORLDS_generate_end_matrix, scores each with DEFAULT_WORLDS_check_whole_matrix_wins and
 * keeps the highest-paying one. It may then redo the whole spin in a mode whose grids cannot line
 * up matching symbols. Scoring reads each payline through DW_fsem, which records the rows it
 * reads, and DEFAULT_WORLDS_sequence_winnings turns runs of equal symbols into payouts. All
 * results live in static fields on SLOTS, so a scoring pass describes whatever grid is in
 * SLOTS.sem at that moment.
 */
using UnityEngine;

public class SPIN_STRATEGY_OLD : MonoBehaviour {

	 

	/// <summary>
	/// Chosen afresh for each generated grid; every cell filled by the extra_luck2 branch gets this
	/// value.
	/// </summary>
	static int dominating_symbol_for_extra_luck;

	 

	#region PERFORMANCE PREMENNA
	/// <summary>
	/// Multiplier for every paytable hit, set at the start of each scoring pass to the bet value
	/// divided by 10 with integer division, so a bet value below 10 makes every line pay 0.
	/// </summary>
	static int PERFORMANCE_PREMENNA;
	#endregion

 

	#region VERZIA OLD svetov


	#region BET

	/// <summary>
	/// True only while the reroll spin runs; it stops that spin from rerolling again and switches
	/// grid generation to the no-match pattern.
	/// </summary>
	static bool mega_nestastie = false;

	static int xa=10,xb=11,xc=12,xd=14,xe=16,xf=18,xg=20,xh=22,xi=24,xj=26;
	#endregion

	#region SYMBOLY
	static int aa=1,bb=2,cc=3;
	#endregion
	
	/// <summary>
	/// Six entries per symbol, indexed by symbol*6 + run length, where lengths 0 to 2 pay nothing;
	/// symbol 9 with a run of five reads entry 59, xj*cc = 78, and symbol 0 with a run of three
	/// reads entry 3, which is 10.
	/// </summary>
	public static int[] DEFAULT_WORLDS_paytable_list=
		new int[] { 0,0,0,	xa*aa,xa*bb,xa*cc	,	0,0,0,	xb*aa,xb*bb,xb*cc	,	0,0,0,   xc*aa,xc*bb,xc*cc  ,	0,0,0,  xd*aa,xd*bb,xd*cc ,	0,0,0,  xe*aa,xe*bb,xe*cc ,	0,0,0,  xf*aa,xf*bb,xf*cc  ,	0,0,0,  xg*aa,xg*bb,xg*cc  ,	0,0,0,  xh*aa,xh*bb,xh*cc  ,	0,0,0,  xi*aa,xi*bb,xi*cc  ,	0,0,0,  xj*aa,xj*bb,xj*cc };
	#region  DEFAULT_WORLDS_start_spinning_proces
	public static void DEFAULT_WORLDS_start_spinning_proces2() {
		
		SLOTS.spinning_in_progress=true;
		SLOTS.resolve_rewards=true;
		SLOTS.rewarding_in_progress=false;
		
		// Starting below zero lets the first draw win the comparison below even when it pays
		// nothing, so sem_luck_bended is always set.
		SLOTS.best_result_so_far=-1;
		 
			// Extra draws are 10, or 20 when SLOTS.zvyhodnenie() holds and ALL.pom_int9 is below
			// 50, so the loop makes 11 or 21 draws.
			if( SLOTS.zvyhodnenie() && ALL.pom_int9<125){
			SLOTS.extra_luck3=10;
			if(ALL.pom_int9<50)
			SLOTS.extra_luck3=20;
			}else{
			SLOTS.extra_luck3=10;
			
		}
		// Each pass overwrites SLOTS.sem and the win lists, so the total is summed here and the
		// grid is saved only when it strictly beats the best so far; ties keep the earlier grid.
		for(int i=0;i<	1+SLOTS.extra_luck3;i++){
			
			DEFAULT_WORLDS_generate_end_matrix();
			DEFAULT_WORLDS_check_whole_matrix_wins();
			
			
			int pom=0;
			for(int pom2=0;pom2<SLOTS.next_winnings_money.Count;pom2++){
				pom	+= SLOTS.next_winnings_money[pom2];
			}
			
			if( SLOTS.best_result_so_far<pom){
				SLOTS.best_result_so_far=pom;
				SLOTS.sem_luck_bended = SLOTS.sem;
			}
		}
		// re roll on spin
		if(mega_nestastie==false
			&&  (SLOTS.best_result_so_far!=0 )
			&& (Random.Range(0,100) < SLOTS.SANCA_ZE_VYHERNY_SPIN_SA_REROLLNE  || SLOTS.SANCA_ZE_VYHERNY_SPIN_SA_REROLLNE_BY_LEVEL()  ) ){
			 
			// The reroll needs a nonzero best result and either the percentage roll or the level
			// check. The nested call draws grids with this flag set, in which neighbouring reels
			// never share a symbol, so that spin pays nothing. The nested call finishes the whole
			// spin, counters and final scoring included, so this call returns straight after.
			mega_nestastie=true;
			DEFAULT_WORLDS_start_spinning_proces2();
			mega_nestastie=false;

			return ;
		} 
		// Payout over the number shown in txt_total_bet, rounded to two decimals; 150 over a bet
		// of 40 gives 3.75.
		SLOTS.vyherny_pomer = Mathf.Round(SLOTS.best_result_so_far / float.Parse(GameObject.Find("txt_total_bet").GetComponent<TextMesh>().text)*100)/100;
		
		
		// Runs once: when the chosen grid pays anything, it is replaced by one fresh draw and that
		// draw's payout, whatever it pays, zero included.
		for(int i=0;i<	1;i++){
			if(SLOTS.vyherny_pomer>0 ){
				
				DEFAULT_WORLDS_generate_end_matrix();
				DEFAULT_WORLDS_check_whole_matrix_wins();
				
				
				int pom=0;
				for(int pom2=0;pom2<SLOTS.next_winnings_money.Count;pom2++){
					pom	+= SLOTS.next_winnings_money[pom2];
				}
				

				SLOTS.best_result_so_far=pom;
				SLOTS.sem_luck_bended = SLOTS.sem;
				SLOTS.vyherny_pomer = Mathf.Round(SLOTS.best_result_so_far / float.Parse(GameObject.Find("txt_total_bet").GetComponent<TextMesh>().text)*100)/100;
			}
		}

		// Each spin spends one charge of each boost counter in PlayerPrefs; the 2X LUCK visual is
		// put in state 1 while charges remain and in state 0 once the last is spent.
		if(PlayerPrefs.GetInt("2X WINS COUNTER")>0){
				PlayerPrefs.SetInt("2X WINS COUNTER",PlayerPrefs.GetInt("2X WINS COUNTER")-1);
			}
		if(PlayerPrefs.GetInt("2X LUCK COUNTER")>0){
			PlayerPrefs.SetInt("2X LUCK COUNTER",PlayerPrefs.GetInt("2X LUCK COUNTER")-1);
			GameObject.Find("action_visual_2X_LUCK").GetComponent<goTo2>().state=1;
			if(PlayerPrefs.GetInt("2X LUCK COUNTER")==0)GameObject.Find("action_visual_2X_LUCK").GetComponent<goTo2>().state=0;
			SLOTS.extra_luck+= SLOTS.vypocet_stastia();
		}

		// The win lists still describe the last grid drawn, so the chosen grid is restored and
		// scored again at the end.
		SLOTS.sem=SLOTS.sem_luck_bended;

		SLOTS.vyherny_pomer = Mathf.Round(SLOTS.best_result_so_far / float.Parse(GameObject.Find("txt_total_bet").GetComponent<TextMesh>().text)*100)/100;

		DEFAULT_WORLDS_check_whole_matrix_wins();
	}
	#endregion
	
	#region DEFAULT_WORLDS_generate_end_matrix
	public static void DEFAULT_WORLDS_generate_end_matrix() {
 
	 	dominating_symbol_for_extra_luck = UnityEngine.Random.Range(0,10);
 		int first_low_reel = UnityEngine.Random.Range(0,2);
		// Seven reels of five symbols, indexed sem[reel][row]; the paylines read only reels 0 to 4
		// and rows 0 to 2.
		SLOTS.sem=new System.Collections.Generic.List<System.Collections.Generic.List<int>>();
		
		for(int reel=0;reel<7;reel++){ 
			 
			SLOTS.sem.Add(new System.Collections.Generic.List<int>());
			
			
			for(int symbol=0; symbol<5;symbol ++){
				  
				// Sources are tried in order: held F1 fills every cell with 1, F2 or F3 fills reel
				// 1 or reel 2 with 1, F4 writes ALL.timer mod 10 and advances the timer, then the
				// reroll pattern, the extra-luck symbol, and finally a plain random symbol.
				if( UnityEngine.Input.GetKey(KeyCode.F1)){
					SLOTS.sem[reel].Add( 
										1
										);
				}else
				if( UnityEngine.Input.GetKey(KeyCode.F2)){
					if(reel==1){
						SLOTS.sem[reel].Add( 1 );
					}else{
						SLOTS.sem[reel].Add( UnityEngine.Random.Range(0,10) );
					}
				}else
				if( UnityEngine.Input.GetKey(KeyCode.F3)){
					if(reel==2){
						SLOTS.sem[reel].Add( 1 );
					}else{
						SLOTS.sem[reel].Add( UnityEngine.Random.Range(0,10) );
					}
				} else
				if( UnityEngine.Input.GetKey(KeyCode.F4)){
					SLOTS.sem[reel].Add( (int)ALL.timer %10 );
					ALL.timer+=1;
				}else
				 if (mega_nestastie) {
					// With first_low_reel 0, even reels get 0 to 4 and odd reels 5 to 9; with 1 it
					// is the reverse.
					if( (reel+first_low_reel) %2 == 0 )SLOTS.sem[reel].Add( UnityEngine.Random.Range(0,5) );
					else SLOTS.sem[reel].Add( UnityEngine.Random.Range(5,10) );
				}else
				if(SLOTS.extra_luck2>0 && UnityEngine.Random.Range(0,100)<(10 + SLOTS.extra_luck2*5 )){
					SLOTS.extra_luck2--;
					SLOTS.sem[reel].Add( dominating_symbol_for_extra_luck );
				}else
				{
					SLOTS.sem[reel].Add( 
										UnityEngine.Random.Range(0,10) 
										);
				}
			}
			
		}
		
	
		
	}
	#endregion
	
	#region DEFAULT_WORLDS_check_whole_matrix_wins

	public static void DEFAULT_WORLDS_check_whole_matrix_wins() {
	 
		SLOTS.next_winnings=new System.Collections.Generic.List<int>();
		SLOTS.next_winnings_money=new System.Collections.Generic.List<int>();
		SLOTS.next_winnings_items_list=new System.Collections.Generic.List<System.Collections.Generic.List<int>>();
		SLOTS.next_winnings_items_list_rows=new System.Collections.Generic.List<System.Collections.Generic.List<int>>();
		SLOTS.next_winnings_items_list_rows2=new System.Collections.Generic.List<System.Collections.Generic.List<int>>();
		
		// check for all possible combinations
		PERFORMANCE_PREMENNA = SLOTS.get_bet_value_by_number( PlayerPrefs.GetInt("bet") )/10/1;
		
		// Each case lists the row read on reels 0 to 4; indices without a case only reset the row
		// list. Arguments are evaluated left to right, so last_fsem_sequence holds the rows in
		// reel order.
		for(int pom_sequence=0; pom_sequence<28;pom_sequence ++){ 
			
			// A new list per line is needed because winning entries keep a reference to it, shared
			// by all wins on that line.
			SLOTS.last_fsem_sequence=new System.Collections.Generic.List<int>();
			
			switch(pom_sequence){
				case 0 : 	DEFAULT_WORLDS_sequence_winnings(pom_sequence, DW_fsem(0,0),DW_fsem(1,0),DW_fsem(2,0),DW_fsem(3,0),DW_fsem(4,0) );	break;
				case 1 : 	DEFAULT_WORLDS_sequence_winnings(pom_sequence, DW_fsem(0,1),DW_fsem(1,1),DW_fsem(2,1),DW_fsem(3,1),DW_fsem(4,1) );	break;
				case 2 : 	DEFAULT_WORLDS_sequence_winnings(pom_sequence, DW_fsem(0,2),DW_fsem(1,2),DW_fsem(2,2),DW_fsem(3,2),DW_fsem(4,2) );	break;
				
				case 3 : 	DEFAULT_WORLDS_sequence_winnings(pom_sequence, DW_fsem(0,0),DW_fsem(1,1),DW_fsem(2,2),DW_fsem(3,1),DW_fsem(4,0) );	break;
				case 4 : 	DEFAULT_WORLDS_sequence_winnings(pom_sequence, DW_fsem(0,2),DW_fsem(1,1),DW_fsem(2,0),DW_fsem(3,1),DW_fsem(4,2) );	break;
				
				case 5 : 	DEFAULT_WORLDS_sequence_winnings(pom_sequence, DW_fsem(0,2),DW_fsem(1,2),DW_fsem(2,2),DW_fsem(3,1),DW_fsem(4,1) );	break;
				case 6 : 	DEFAULT_WORLDS_sequence_winnings(pom_sequence, DW_fsem(0,0),DW_fsem(1,0),DW_fsem(2,0),DW_fsem(3,1),DW_fsem(4,1) );	break;
				case 7 : 	DEFAULT_WORLDS_sequence_winnings(pom_sequence, DW_fsem(0,1),DW_fsem(1,1),DW_fsem(2,2),DW_fsem(3,2),DW_fsem(4,2) );	break;
				case 8 : 	DEFAULT_WORLDS_sequence_winnings(pom_sequence, DW_fsem(0,1),DW_fsem(1,1),DW_fsem(2,0),DW_fsem(3,0),DW_fsem(4,0) );	break;
				case 9 : 	DEFAULT_WORLDS_sequence_winnings(pom_sequence, DW_fsem(0,1),DW_fsem(1,2),DW_fsem(2,1),DW_fsem(3,2),DW_fsem(4,1) );	break;
				case 10: 	DEFAULT_WORLDS_sequence_winnings(pom_sequence, DW_fsem(0,0),DW_fsem(1,1),DW_fsem(2,0),DW_fsem(3,1),DW_fsem(4,0) );	break;
				case 11: 	DEFAULT_WORLDS_sequence_winnings(pom_sequence, DW_fsem(0,1),DW_fsem(1,0),DW_fsem(2,1),DW_fsem(3,0),DW_fsem(4,1) );	break;
				case 12: 	DEFAULT_WORLDS_sequence_winnings(pom_sequence, DW_fsem(0,2),DW_fsem(1,1),DW_fsem(2,2),DW_fsem(3,1),DW_fsem(4,2) );	break;
				case 14:	DEFAULT_WORLDS_sequence_winnings(pom_sequence, DW_fsem(0,2),DW_fsem(1,1),DW_fsem(2,1),DW_fsem(3,1),DW_fsem(4,2) );	break;
				case 15: 	DEFAULT_WORLDS_sequence_winnings(pom_sequence, DW_fsem(0,1),DW_fsem(1,0),DW_fsem(2,0),DW_fsem(3,0),DW_fsem(4,1) );	break;
				case 16: 	DEFAULT_WORLDS_sequence_winnings(pom_sequence, DW_fsem(0,0),DW_fsem(1,1),DW_fsem(2,1),DW_fsem(3,1),DW_fsem(4,0) );	break;
				case 17: 	DEFAULT_WORLDS_sequence_winnings(pom_sequence, DW_fsem(0,1),DW_fsem(1,2),DW_fsem(2,2),DW_fsem(3,2),DW_fsem(4,1) );	break;
				case 18: 	DEFAULT_WORLDS_sequence_winnings(pom_sequence, DW_fsem(0,1),DW_fsem(1,0),DW_fsem(2,1),DW_fsem(3,2),DW_fsem(4,1) );	break;
				case 19: 	DEFAULT_WORLDS_sequence_winnings(pom_sequence, DW_fsem(0,1),DW_fsem(1,2),DW_fsem(2,1),DW_fsem(3,0),DW_fsem(4,1) );	break;
			}
			
		} 

	}

	public static int DW_fsem(int a,int b) {

		SLOTS.last_fsem_sequence.Add(b);
		
		return SLOTS.sem[a][b]; 
	}
	#endregion
	
	#region DEFAULT_WORLDS_sequence_winnings
	/// <summary>
	/// For each distinct symbol on the line, counts its first run of consecutive matches from reel
	/// 0, dropping a lone match on reel 0 so a later run still counts. For [3,5,5,5,2] symbol 3
	/// drops to 0 and symbol 5 counts 3; for [3,3,5,3,3] symbol 3 stops at 2.
	/// </summary>
	public static void DEFAULT_WORLDS_sequence_winnings(int index ,int a,int b, int c, int d, int e) {
		
		// all entries
		System.Collections.Generic.List<int> list_all = new System.Collections.Generic.List<int>();
		list_all.Add(a);
		list_all.Add(b);
		list_all.Add(c);
		list_all.Add(d);
		list_all.Add(e);
		 
		// unique entries
		System.Collections.Generic.List<int> list_unique = new System.Collections.Generic.List<int>();
		for(int pom=0;pom<list_all.Count;pom++){
			if(!list_unique.Contains(list_all[pom])){
				list_unique.Add( list_all[pom] );
			}
		}
		
		// orremin all matches
		int this_win_money=0;
		for(int pom=0;pom<list_unique.Count;pom++){
			System.Collections.Generic.List<int> pomocny_zoznam = new System.Collections.Generic.List<int>();
			
			int bode=0;
			bool started = false;
			for(int pom_pom=0;pom_pom<list_all.Count;pom_pom++){
				if(list_all[pom_pom]==list_unique[pom]){
					started=true;
					bode+=1;
					pomocny_zoznam.Add(pom_pom);
				}else if(started){
					// started stays true after this reset, so a later run ends the scan at its
					// first break.
					if(pom_pom==1){
						bode=0;
						pomocny_zoznam = new System.Collections.Generic.List<int>();
						continue;
					}else{
						break;
					}
				}
				
			}
			// Symbols 0 to 9 and run lengths 0 to 5 keep the index inside the 60-entry table.
			int win = DEFAULT_WORLDS_paytable_tabulka(list_unique[pom],bode)*PERFORMANCE_PREMENNA;
			if(win>0){
				this_win_money += win;
				
				SLOTS.next_winnings.Add( index );
				SLOTS.next_winnings_money.Add( win );
				
				SLOTS.next_winnings_items_list_rows.Add(SLOTS.last_fsem_sequence);
				
				System.Collections.Generic.List<int> pomocny_zoznam2 = new System.Collections.Generic.List<int>();
				for(int pom_bode=0; pom_bode<pomocny_zoznam.Count;pom_bode++){
					pomocny_zoznam2.Add(SLOTS.last_fsem_sequence[pomocny_zoznam[pom_bode]]);
				}
				SLOTS.next_winnings_items_list_rows2.Add(pomocny_zoznam2);
				
				SLOTS.next_winnings_items_list.Add(pomocny_zoznam);
				
				
				
			}
			
		}
	}
	#endregion
	
	#region DEFAULT_WORLDS_bolsy
	public static int DEFAULT_WORLDS_paytable_tabulka(int index_itemu,int pom_zhod){
		
		if(index_itemu==-1)
			return 0;
		
		// An entry of -1 marks a jackpot: it pays the stored jackpot, flags it on SLOTS and resets
		// the stored value to 1500000.
		if(DEFAULT_WORLDS_paytable_list [ index_itemu*6+pom_zhod  ]==-1){
			SLOTS.recently_jackpot=true;
			SLOTS.recently_jackpot_value = PlayerPrefs.GetInt("jackpot");
			PlayerPrefs.SetInt("jackpot",1500000);
			return SLOTS.recently_jackpot_value;
		}
		
		return DEFAULT_WORLDS_paytable_list [ index_itemu*6+pom_zhod  ];
	}
	#endregion
	
	#endregion


}
