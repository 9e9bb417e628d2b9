/*
 * Plays one spin of a three-reel slot machine. It draws random grids into SLOTS.sem, scores five
 * paylines into SLOTS' winning lists, and keeps the best-paying draw. The start method repeats
 * generate-then-score 1+extra_luck3 times and may restart itself to reroll a winning spin. It then
 * restores the kept grid and rescores it so the lists match what is shown. Cosmetic steps follow:
 * symbol swaps that leave the total unchanged, or a non-winning layout on a losing spin. State is
 * shared through static fields here and in SLOTS, so the steps depend on this call order.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;


public class SPIN_STRATEGY_DEFAULT_3REELS : MonoBehaviour
{

	/// <summary>
	/// Total of next_winnings_money from the most recent scoring, recomputed after each scoring
	/// pass.
	/// </summary>
	static int current_sum_money_result;
	static int new_item_changed_value;
	static int majoritny_item;
	static int sem_changed_i;
	static int sem_changed_j;
	static int sem_changed_value;
	static int most_item_count_so_far;
	static int most_item_count_so_far_value;
	/// <summary>
	/// Per-symbol counts for indexes 0 to 9, rebuilt by urci_majoritny_item.
	/// </summary>
	public static List<int> pocty_itemov;
	static int dominating_symbol_for_extra_luck;
	static int PERFORMANCE_PREMENNA;
	static int a,b,c;
	public static List<List<int>> xsem;


	/// <summary>
	/// Three-of-a-kind payouts for symbols 0 to 9, scaled by aa. Generated grids hold only symbols
	/// 5 to 9, so the entries xf to xj are the ones read.
	/// </summary>
	static int xa=10;
	static int xb=12;
	static int xc=14;
	static int xd=16;
	static int xe=18;
	static int xf=20;
	static int xg=24;
	static int xh=28;
	static int xi=32;
	static int xj=36;
	static int aa=1;


	/// <summary>
	/// Six slots per symbol, indexed by symbol * 6 + matching count. Three reels only give runs of
	/// three, so only count 3 pays. Example: symbol 9 with three matches pays 36.
	/// </summary>
	public static int[] DEFAULT_WORLDS_paytable_list = new int[] 
	{ 
	0, 0, 0, xa*aa, 0, 0,
	0, 0, 0, xb*aa, 0, 0,
	0, 0, 0, xc*aa, 0, 0,
	0, 0, 0, xd*aa, 0, 0,
	0, 0, 0, xe*aa, 0, 0,
	0, 0, 0, xf*aa, 0, 0,
	0, 0, 0, xg*aa, 0, 0,
	0, 0, 0, xh*aa, 0, 0,
	0, 0, 0, xi*aa, 0, 0,
	0, 0, 0, xj*aa, 0, 0 
	};




	//------------------ HERNÉ FUNKCIE ------------------

	//--- SPIN FUNKCIE

	public static void DEFAULT_WORLDS_start_spinning_proces2()
	{
		SLOTS.spinning_in_progress = true;
		SLOTS.resolve_rewards = true;
		SLOTS.rewarding_in_progress = false;

		// Starting at -1 lets the first draw be kept even when it pays 0, so sem_luck_bended is
		// always set.
		SLOTS.best_result_so_far = -1;

		ALL.pom_int9 = PlayerPrefs.GetInt("game_enter_spins");
		// Extra draws happen only when SLOTS.zvyhodnenie() holds and either the player has fewer
		// than 100 entry spins or a 10% roll passes. In that case 80% of spins get 0 to 2 extra
		// draws and the rest 0 to 3.
		if((SLOTS.zvyhodnenie() && (ALL.pom_int9<100||UnityEngine.Random.Range(0,100)<10)))
		{
			if(UnityEngine.Random.Range(0,100)<80)SLOTS.extra_luck3 = UnityEngine.Random.Range(0,3);
			else SLOTS.extra_luck3 = UnityEngine.Random.Range(0,4);
		}
		else SLOTS.extra_luck3 = 0;
	
		// A bet above 4 adds one draw and above 7 another; e.g. base 2 with bet 8 gives
		// extra_luck3 4, so five draws.
		ALL.pom_int4 = PlayerPrefs.GetInt("bet");
		if(ALL.pom_int4>4)SLOTS.extra_luck3++;
		if(ALL.pom_int4>7)SLOTS.extra_luck3++;
		// Over 150 entry spins with money under 1000 cancels all extra draws, including the bet
		// bonus.
		if(ALL.pom_int9>150&&PlayerPrefs.GetInt("money")<1000)SLOTS.extra_luck3=0;

		// The spin is drawn 1+extra_luck3 times and the highest-paying grid is kept.
		for(int e=0;e<(1+SLOTS.extra_luck3);e++)
		{
			DEFAULT_WORLDS_generate_end_matrix();
			DEFAULT_WORLDS_check_whole_matrix_wins();
		
			current_sum_money_result = 0;
			for(int i=0;i<SLOTS.next_winnings_money.Count;i++)
			{
				current_sum_money_result += SLOTS.next_winnings_money[i];
			}

			// Strict comparison, so on a tie the earlier grid stays.
			if(SLOTS.best_result_so_far<current_sum_money_result)
			{
				SLOTS.best_result_so_far = current_sum_money_result;
				// Keeps a reference, not a copy; this works because each generate call builds a
				// new list.
				SLOTS.sem_luck_bended = SLOTS.sem;
			}
		}

		// A winning result is rerolled with a chance of SANCA/3 percent (30 gives 10%) or when the
		// level check holds. The whole procedure restarts, including the flags and extra draws.
		if(SLOTS.best_result_so_far!=0 && (UnityEngine.Random.Range(0,100)<(SLOTS.SANCA_ZE_VYHERNY_SPIN_SA_REROLLNE/3) || SLOTS.SANCA_ZE_VYHERNY_SPIN_SA_REROLLNE_BY_LEVEL()))
		{
			DEFAULT_WORLDS_start_spinning_proces2();
			return;
		}

		// The last draw left SLOTS.sem and the winning lists describing itself; restoring and
		// rescoring makes them describe the kept grid.
		SLOTS.sem = SLOTS.sem_luck_bended;
		DEFAULT_WORLDS_check_whole_matrix_wins();

		// Win-to-bet ratio rounded to two places, e.g. 36 over a total bet of 12 gives 3.00.
		// float.Parse throws if the text is not a number.
		SLOTS.vyherny_pomer = Mathf.Round((SLOTS.best_result_so_far/float.Parse(GameObject.Find("txt_total_bet").GetComponent<TextMesh>().text)) * 100f) / 100f;

		if(SLOTS.best_result_so_far==0)
		{
			// On a losing spin, Range(1,3) gives 1 or 2 rounds of five substitution tries, each
			// round with one random symbol from 5 to 9.
			create_visually_atractive_pattern();
			if(!GameObject.Find("STATISTIKA").GetComponent<STATISTIKA>().enabled ) 
			{
				ALL.pom_int9 = UnityEngine.Random.Range(1,3);
				for(int i=0;i<ALL.pom_int9;i++)premen_nahodny_symbol_v_matici_tak_aby_nezmenil_vysledok_XKRAT(5);
			}
		}
		else
		{
			if(!GameObject.Find("STATISTIKA").GetComponent<STATISTIKA>().enabled ) 
			{
				//premena symbolu na špiny
				majoritny_item = urci_majoritny_item();
				// The roll runs from 0 to 99, so the majority-symbol pass below runs on 76 of 100
				// spins.
				ALL.pom_int2 = UnityEngine.Random.Range(0,100);
		
				// Five tries with a random symbol, then possibly 25 tries with the grid's most
				// frequent symbol.
				premen_nahodny_symbol_v_matici_tak_aby_nezmenil_vysledok_XKRAT(5);

				if(ALL.pom_int2<=75)
				{
					premen_nahodny_symbol_v_matici_tak_aby_nezmenil_vysledok_XKRAT(25,majoritny_item);
				}
			}
		}
	
		//2X WINS
		if(PlayerPrefs.GetInt("2X WINS COUNTER")>0)
		{
			// Both counters drop by one per spin while positive.
			PlayerPrefs.SetInt("2X WINS COUNTER",PlayerPrefs.GetInt("2X WINS COUNTER")-1);
		}

		//2X LUCK
		if(PlayerPrefs.GetInt("2X LUCK COUNTER")>0)
		{
			PlayerPrefs.SetInt("2X LUCK COUNTER",PlayerPrefs.GetInt("2X LUCK COUNTER")-1);
			GameObject.Find("action_visual_2X_LUCK").GetComponent<goTo2>().state = 1;
			// The visual stays in state 1 while the 2X LUCK counter remains and returns to 0 on
			// its last spin.
			if(PlayerPrefs.GetInt("2X LUCK COUNTER")==0)GameObject.Find("action_visual_2X_LUCK").GetComponent<goTo2>().state = 0;
			SLOTS.extra_luck += SLOTS.vypocet_stastia();
		}
	}

	/// <summary>
	/// Counts symbols on reels 0 to 2, rows 0 to 2, and returns the most frequent one; ties go to
	/// the higher symbol index.
	/// </summary>
	static int urci_majoritny_item()
	{
		pocty_itemov = new List<int>();
		for(int g=0;g<10;g++) pocty_itemov.Add(0);

		// Reads the kept grid, which is the same list as SLOTS.sem after the restore; values must
		// lie in 0 to 9 to index the counts.
		for(int j=0;j<3;j++) 
		for(int i=0;i<3;i++) pocty_itemov[SLOTS.sem_luck_bended[i][j]]++;

		most_item_count_so_far = 0;
		for(int i=0;i<10;i++)
		{
			// Using >= gives ties to the later index, e.g. three 6s and three 8s return 8.
			if(pocty_itemov[i]>=most_item_count_so_far) 
			{
				most_item_count_so_far=pocty_itemov[i];
				most_item_count_so_far_value = i;
			}
		}
		return most_item_count_so_far_value;
	}

	static void premen_nahodny_symbol_v_matici_tak_aby_nezmenil_vysledok_XKRAT(int pocet_krat, int _new_item_changed_value=-1)
	{
		// -1 means one random symbol from 5 to 9 is picked and used for every try in this call.
		if(_new_item_changed_value==-1)new_item_changed_value = UnityEngine.Random.Range(5,10);
		else new_item_changed_value = _new_item_changed_value;

		for(int k=0;k<pocet_krat;k++) premen_nahodny_symbol_v_matici_tak_aby_nezmenil_vysledok();
	}

	static int Random_left(){return UnityEngine.Random.Range(0,3);}
	/// <summary>
	/// Puts one symbol into a random visible cell of the three reels, rescores, and puts the old
	/// symbol back if the total changed.
	/// </summary>
	static void premen_nahodny_symbol_v_matici_tak_aby_nezmenil_vysledok()
	{
		sem_changed_i = Random_left();
		sem_changed_j = UnityEngine.Random.Range(0,3);
		// The old symbol is saved so the cell can be restored.
		sem_changed_value = SLOTS.sem[sem_changed_i][sem_changed_j];

		SLOTS.sem[sem_changed_i][sem_changed_j] = new_item_changed_value;
		DEFAULT_WORLDS_check_whole_matrix_wins();

		current_sum_money_result = 0;
		for(int i=0;i<SLOTS.next_winnings_money.Count;i++)
		{
			current_sum_money_result += SLOTS.next_winnings_money[i];
		}

		// The change stands only if the total equals the kept best; e.g. completing three 9s on
		// row 0 would add a win and is undone.
		if(SLOTS.best_result_so_far!=current_sum_money_result)
		{
			SLOTS.sem[sem_changed_i][sem_changed_j] = sem_changed_value;
		}

		// Rescoring after a possible undo keeps SLOTS' winning lists matching the final grid.
		DEFAULT_WORLDS_check_whole_matrix_wins();
		current_sum_money_result = SLOTS.best_result_so_far;
	}
	//---




	//--- MATICA
	public static void DEFAULT_WORLDS_generate_end_matrix()
	{
		// Symbols 5 to 9, as on the four-reel machines; the grid is seven reels by five rows,
		// indexed sem[reel][row], and the paylines read reels 0 to 2.
		dominating_symbol_for_extra_luck = UnityEngine.Random.Range(5,10);
		// A fresh list on every call keeps a grid kept in sem_luck_bended from being overwritten.
		SLOTS.sem = new List<List<int>>();
		for(int i=0;i<7;i++)
		{
			SLOTS.sem.Add(new List<int>());
			for(int j=0;j<5;j++)
			{
				// Each hit costs one extra_luck2, with chance 10+5*extra_luck2 percent, e.g. 20%
				// at 2. The count is consumed across draws and spins.
				if(SLOTS.extra_luck2>0 && UnityEngine.Random.Range(0,100)<(10 + SLOTS.extra_luck2*5))
				{
					SLOTS.extra_luck2--;
					SLOTS.sem[i].Add(dominating_symbol_for_extra_luck);
				}
				else SLOTS.sem[i].Add(UnityEngine.Random.Range(5,10));
			}
		}
	}
	//---






	//------------------ VÝPLATA / VÝHRY ---------------------

	//--- KONTROLA VÝHIER

	public static void DEFAULT_WORLDS_check_whole_matrix_wins()
	{
		// Every scoring pass starts with empty result lists, so results never accumulate across
		// passes.
		SLOTS.next_winnings = new List<int>();
		SLOTS.next_winnings_money = new List<int>();
		SLOTS.next_winnings_items_list = new List<List<int>>();
		SLOTS.next_winnings_items_list_rows = new List<List<int>>();
		SLOTS.next_winnings_items_list_rows2 = new List<List<int>>();

		PERFORMANCE_PREMENNA = PlayerPrefs.GetInt("bet");
	
		// Five paylines over reels 0 to 2: the three rows and the two diagonals.
		for(int line = 0; line < 5; line++)
		{
			// A new list per line is needed because a winning line stores this list object in
			// next_winnings_items_list_rows.
			SLOTS.last_fsem_sequence = new List<int>();
			switch(line)
			{
			case 0:
				DEFAULT_WORLDS_sequence_winnings(line,DW_fsem(0,0),DW_fsem(1,0),DW_fsem(2,0),-99,-99);
				break;
			case 1:
				DEFAULT_WORLDS_sequence_winnings(line,DW_fsem(0,1),DW_fsem(1,1),DW_fsem(2,1),-99,-99);
				break;
			case 2:
				DEFAULT_WORLDS_sequence_winnings(line,DW_fsem(0,2),DW_fsem(1,2),DW_fsem(2,2),-99,-99);
				break;
			case 3:
				DEFAULT_WORLDS_sequence_winnings(line,DW_fsem(0,0),DW_fsem(1,1),DW_fsem(2,2),-99,-99);
				break;
			case 4:
				DEFAULT_WORLDS_sequence_winnings(line,DW_fsem(0,2),DW_fsem(1,1),DW_fsem(2,0),-99,-99);
				break;
			}
		}
	}

	/// <summary>
	/// Records row b on the current line's sequence and returns the symbol at reel a, row b.
	/// </summary>
	public static int DW_fsem(int a, int b)
	{
		SLOTS.last_fsem_sequence.Add(b);
		return SLOTS.sem[a][b];
	}

	public static void DEFAULT_WORLDS_sequence_winnings(int index, int a, int b, int c , int d, int e)
	{

		//rovnake znaky
		List<int> sequence_pattern = new List<int>();
		sequence_pattern.Add(a);
		sequence_pattern.Add(b);
		sequence_pattern.Add(c);
		sequence_pattern.Add(d);
		sequence_pattern.Add(e);

		// Trace with three equal symbols: at i=1, z becomes 2 and indexes 0 and 1 are added; at
		// i=2, z becomes 3 and index 2 is added. Two equal symbols stop at z=2.
		int z=0;
		int i;
		List<int> items_indexy = new List<int>();
		items_indexy.Clear();
		// The trailing -99 never equals a symbol, so z never exceeds 3.
		for(i=1;i<sequence_pattern.Count;i++)
		{
			if(sequence_pattern[i] == sequence_pattern[i-1])
			{
				z++;
			
				if(i==1)
				{
					z++;
					items_indexy.Add(i-1);
				}

				items_indexy.Add(i);
			}
			else break;
		}
	
		// Only a full run across all three reels reaches 3.
		if(z>=3)
		{
			//ak 3 znaky sedia -> výhra
		
			int win =DEFAULT_WORLDS_paytable_tabulka(sequence_pattern[0],z)*(SLOTS.get_bet_value_by_number(PERFORMANCE_PREMENNA)/10)/1;
			// A zero win, e.g. from a bet value under 10, records nothing.
			if(win>0)
			{
				SLOTS.next_winnings.Add(index);
				SLOTS.next_winnings_money.Add(win);
			
				// Row indexes of every reel on the line; the list below keeps only the matched
				// cells' rows.
				SLOTS.next_winnings_items_list_rows.Add(SLOTS.last_fsem_sequence);
			
				List<int> pom_items = new List<int>();
				for(int x=0;x<items_indexy.Count;x++)
				{
					pom_items.Add(SLOTS.last_fsem_sequence[items_indexy[x]]);
				}
				SLOTS.next_winnings_items_list_rows2.Add(pom_items);
				SLOTS.next_winnings_items_list.Add(items_indexy);

			}
		}

	}

	public static int DEFAULT_WORLDS_paytable_tabulka(int index_itemu, int pom_zhod)
	{
		if(index_itemu==-1)return 0;
		if(DEFAULT_WORLDS_paytable_list[(index_itemu*6)+pom_zhod]==-1)
		{
			SLOTS.recently_jackpot=true;
			SLOTS.recently_jackpot_value = PlayerPrefs.GetInt("jackpot");
			PlayerPrefs.SetInt("jackpot",1500000);
			return SLOTS.recently_jackpot_value;
		}
		// Entry symbol*6+count, e.g. symbol 5 with count 3 reads index 33, which holds 20.
		return (DEFAULT_WORLDS_paytable_list[(index_itemu*6)+pom_zhod]);
	}
	//---


	/// <summary>
	/// Writes one of 8 fixed 3x3 layouts of three distinct symbols over reels 0 to 2, rows 0 to 2.
	/// None of them has three equal symbols on a row or a diagonal, so a losing spin stays losing.
	/// </summary>
	public static void create_visually_atractive_pattern()
	{
		// a, b and c are drawn as three distinct symbols from 5 to 9.
		a = UnityEngine.Random.Range(5,10);

		do
		{b = UnityEngine.Random.Range(5,10);}
		while(b==a);

		do
		{c = UnityEngine.Random.Range(5,10);}
		while(c==a||c==b);


		// Index 3 is only scratch space for the row swap below.
		xsem = new List<List<int>>();
		for(int i=0;i<4;i++)
		{
			xsem.Add(new List<int>());
		}

		ALL.pom_int2 = UnityEngine.Random.Range(0,8);

		switch(ALL.pom_int2)
		{
		case 0:
			// xsem[j] is row j and its entries are per reel; the copy at the end transposes into
			// sem[reel][row].
			xsem[0] = new List<int>(){a,a,b};
			xsem[1] = new List<int>(){b,b,a};
			xsem[2] = new List<int>(){a,a,b};
			break;

		case 1:
			xsem[0] = new List<int>(){a,b,a};
			xsem[1] = new List<int>(){a,b,a};
			xsem[2] = new List<int>(){a,b,a};
			break;

		case 2:
			xsem[0] = new List<int>(){a,b,b};
			xsem[1] = new List<int>(){b,c,a};
			xsem[2] = new List<int>(){c,c,a};
			break;

		case 3:
			xsem[0] = new List<int>(){a,a,b};
			xsem[1] = new List<int>(){a,b,b};
			xsem[2] = new List<int>(){c,b,a};
			break;

		case 4:
			xsem[0] = new List<int>(){a,b,c};
			xsem[1] = new List<int>(){a,b,c};
			xsem[2] = new List<int>(){a,b,c};
			break;

		case 5:
			xsem[0] = new List<int>(){a,b,c};
			xsem[1] = new List<int>(){c,a,b};
			xsem[2] = new List<int>(){a,b,c};
			break;

		case 6:
			xsem[0] = new List<int>(){a,a,b};
			xsem[1] = new List<int>(){c,c,b};
			xsem[2] = new List<int>(){b,a,a};
			break;

		case 7:
			xsem[0] = new List<int>(){b,a,a};
			xsem[1] = new List<int>(){a,c,b};
			xsem[2] = new List<int>(){b,b,a};
			break;
		}

		// Swapping rows 0 and 2 mirrors the layout, and the two diagonals trade places, so it
		// still has no three in line.
		if(UnityEngine.Random.Range(0,100)<50)
		{
			xsem[3] = xsem[0];
			xsem[0] = xsem[2];
			xsem[2] = xsem[3];
		}

		for(int j=0;j<3;j++)
		{
			for(int i=0;i<3;i++)
			{
				SLOTS.sem[i][0+j] = xsem[j][i];
			}
		}
	}
}
