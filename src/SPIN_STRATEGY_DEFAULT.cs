/*
 * Decides the final symbol grid of a five-reel, three-row slot spin and works out its line wins.
 * DEFAULT_WORLDS_start_spinning_proces2 draws one or more random grids with
 * DEFAULT_WORLDS_generate_end_matrix, scores each one through
 * DEFAULT_WORLDS_check_whole_matrix_wins, DW_fsem and DEFAULT_WORLDS_sequence_winnings, and keeps
 * the best-paying one. The number of draws depends on spin count, bet and SLOTS flags, and a
 * paying result may be thrown away so the whole process starts again. The kept grid is then either
 * replaced by a decorative non-paying pattern or has cells changed at random in ways that leave
 * its total payout unchanged. All state is static here or on SLOTS and ALL, so the result lists on
 * SLOTS describe whichever grid was checked most recently.
 */
using UnityEngine;
using System.Collections.Generic;

public class SPIN_STRATEGY_DEFAULT : MonoBehaviour {

	
	

	
	/// <summary>
	/// Sum of next_winnings_money after a check, which is the total payout of the grid being
	/// examined.
	/// </summary>
	static int current_sum_money_result;


	
	/// <summary>
	/// Symbol written by every tweak in one batch; set once per batch by the XKRAT method.
	/// </summary>
	static int new_item_changed_value;



	
	/// <summary>
	/// Most frequent symbol in the kept grid, used as the replacement symbol for the larger tweak
	/// batches on a paying spin.
	/// </summary>
	static int majoritny_item;



	
	/// <summary>
	/// Together with sem_changed_j and sem_changed_value, holds the reel, row and previous symbol
	/// of the current tweak so the change can be undone.
	/// </summary>
	static int sem_changed_i;



	
	static int sem_changed_j;



	
	static int sem_changed_value;



	
	/// <summary>
	/// Running maximum count and its symbol while urci_majoritny_item scans the counts.
	/// </summary>
	static int most_item_count_so_far;



	
	static int most_item_count_so_far_value;



	
	/// <summary>
	/// One count per symbol 0 to 9, rebuilt on each majority count.
	/// </summary>
	public static List<int> pocty_itemov;



	
	/// <summary>
	/// Chosen once per grid draw; every cell filled by the extra_luck2 branch in that draw gets
	/// this same symbol.
	/// </summary>
	static int dominating_symbol_for_extra_luck;



	
	/// <summary>
	/// Bet number read at the start of each full check and shared by every payline's payout.
	/// </summary>
	static int PERFORMANCE_PREMENNA;



	
	/// <summary>
	/// a, b and c are three distinct symbols from 0 to 9 that the decorative pattern is built from.
	/// </summary>
	static int a;



	
	static int b;



	
	static int c;



	
	/// <summary>
	/// Rows 0 to 2 of the decorative pattern; entry 3 only serves as a temporary during the row
	/// swap.
	/// </summary>
	public static List<List<int>> xsem;

	public  SPIN_STRATEGY_DEFAULT () {}

	
	/// <summary>
	/// Base value per symbol, xa for symbol 0 up to xj for symbol 9, and the multipliers for runs
	/// of 3, 4 and 5.
	/// </summary>
	static int xa = 10, xb = 12, xc = 14, xd = 16, xe = 18, xf = 20, xg = 24, xh = 28, xi = 32, xj = 36,  aa = 2, bb = 4, cc = 6;
	/// <summary>
	/// Six entries per symbol, indexed by symbol * 6 + run length, so only offsets 3 to 5 pay.
	/// Example: symbol 9 with a run of 5 reads entry 59, which is 36 * 6 = 216.
	/// </summary>
	public static int[] DEFAULT_WORLDS_paytable_list = {0,0,0,xa*aa,xa*bb,xa*cc,0,0,0,xb*aa,xb*bb,xb*cc,0,0,0,xc*aa,xc*bb,xc*cc,0,0,0,xd*aa,xd*bb,xd*cc,0,0,0,xe*aa,xe*bb,xe*cc,0,0,0,xf*aa,xf*bb,xf*cc,0,0,0,xg*aa,xg*bb,xg*cc,0,0,0,xh*aa,xh*bb,xh*cc,0,0,0,xi*aa,xi*bb,xi*cc,0,0,0,xj*aa,xj*bb,xj*cc};
	public static void DEFAULT_WORLDS_start_spinning_proces2() {
		SLOTS.spinning_in_progress = true;
		SLOTS.resolve_rewards = true;
		SLOTS.rewarding_in_progress = false;
		// -1 is below any possible total, so the first draw of each pass, even one paying 0, is
		// kept and sets sem_luck_bended.
		SLOTS.best_result_so_far = -1;
		ALL.pom_int9 = PlayerPrefs.GetInt ("game_enter_spins");
		if (SLOTS.zvyhodnenie()) {
			// Range's upper bound is exclusive, so this gives 0 to 2 or 0 to 3 extra draws; under
			// 50 entered spins it becomes 10, meaning 11 draws before the bet bonus.
			if ((ALL.pom_int9 < 125) || (UnityEngine.Random.Range(0, 100) < 10)) {
				if (UnityEngine.Random.Range (0, 100) < 50) {
					SLOTS.extra_luck3 = UnityEngine.Random.Range (0, 3);
				} else {
					SLOTS.extra_luck3 = UnityEngine.Random.Range (0, 4);
				}
				if (ALL.pom_int9 < 50) {
					SLOTS.extra_luck3 = 10;
				}
			} else {
				SLOTS.extra_luck3 = 0;
			}
		} else {
			SLOTS.extra_luck3 = 0;
		}
		ALL.pom_int4 = PlayerPrefs.GetInt ("bet");
		// Bets above 4 and above 7 each add a draw. Example: bet 8 with extra_luck3 at 2 gives 4
		// extra draws, so 5 draws in all.
		if (ALL.pom_int4 > 4) {
			SLOTS.extra_luck3++;
		}
		if (ALL.pom_int4 > 7) {
			SLOTS.extra_luck3++;
		}
		// Applied after the bet bonus, so it also cancels that bonus and leaves a single draw.
		if ((ALL.pom_int9 > 150) && (PlayerPrefs.GetInt ("money") < 1000)) {
			SLOTS.extra_luck3 = 0;
		}
		for (int i = 0; i < (1 + SLOTS.extra_luck3); i++) {
			DEFAULT_WORLDS_generate_end_matrix();
			DEFAULT_WORLDS_check_whole_matrix_wins();
			current_sum_money_result = 0;
			for (int j = 0; j < SLOTS.next_winnings_money.Count; j++) {
				current_sum_money_result += SLOTS.next_winnings_money[j];
			}
			if (SLOTS.best_result_so_far < current_sum_money_result) {
				SLOTS.best_result_so_far = current_sum_money_result;
				// Keeps a reference to the grid. Later draws do not overwrite it because
				// DEFAULT_WORLDS_generate_end_matrix allocates a new SLOTS.sem on every call. The
				// strict comparison keeps the first draw when totals tie.
				SLOTS.sem_luck_bended = SLOTS.sem;
			}
		}
		// A paying result can be discarded. The restart runs the whole method again, including the
		// PlayerPrefs reads, and returns at once, so the counters below are changed only by the
		// pass that finishes.
		if (SLOTS.best_result_so_far != 0) {
			if ((UnityEngine.Random.Range(0, 100) < SLOTS.SANCA_ZE_VYHERNY_SPIN_SA_REROLLNE) || (SLOTS.SANCA_ZE_VYHERNY_SPIN_SA_REROLLNE_BY_LEVEL())) {
				DEFAULT_WORLDS_start_spinning_proces2();
				return;
			}
		}
		// The result lists still describe the last draw, which may not be the kept one, so the
		// kept grid is restored and checked again.
		SLOTS.sem = SLOTS.sem_luck_bended;
		DEFAULT_WORLDS_check_whole_matrix_wins();
		// Payout as a multiple of the total bet shown on screen, rounded to two decimals. Example:
		// best 64 with txt_total_bet "20" gives 3.2.
		SLOTS.vyherny_pomer = Mathf.Round(SLOTS.best_result_so_far / float.Parse(GameObject.Find("txt_total_bet").GetComponent<TextMesh>().text) * 100) / 100;
		if (SLOTS.best_result_so_far == 0) {
			// With no win, a decorative pattern replaces the grid. Unless STATISTIKA is enabled,
			// one or two batches of five tweaks follow (Range(1, 3) yields 1 or 2), and each batch
			// uses its own random symbol.
			create_visually_atractive_pattern();
			if (!GameObject.Find("STATISTIKA").GetComponent<STATISTIKA>().enabled) {
				ALL.pom_int9 = UnityEngine.Random.Range(1, 3);
				for (int i = 0; i < ALL.pom_int9; i++) {
					premen_nahodny_symbol_v_matici_tak_aby_nezmenil_vysledok_XKRAT(5);
				}
			}
		} else {
			if (!GameObject.Find("STATISTIKA").GetComponent<STATISTIKA>().enabled) {
				// SLOTS.sem and sem_luck_bended are the same list at this point. pom_int2 runs
				// from 0 to 99: there are always five random-symbol tweaks, 26 to 75 adds 25
				// majority tweaks, 0 to 25 adds 15 plus 5, and 76 to 99 adds none.
				majoritny_item = urci_majoritny_item();
				ALL.pom_int2 = UnityEngine.Random.Range(0, 100);
				premen_nahodny_symbol_v_matici_tak_aby_nezmenil_vysledok_XKRAT(5);
				if (ALL.pom_int2 > 25 && ALL.pom_int2 <= 75) {
					premen_nahodny_symbol_v_matici_tak_aby_nezmenil_vysledok_XKRAT(25, majoritny_item);
				} else {
					if (ALL.pom_int2 <= 25) {
						premen_nahodny_symbol_v_matici_tak_aby_nezmenil_vysledok_XKRAT(15, majoritny_item);
						premen_nahodny_symbol_v_matici_tak_aby_nezmenil_vysledok_XKRAT(5, majoritny_item);
					}
				}
			}
		}
		// Each counter drops by one per finished spin and stays at 0 once it gets there.
		if (PlayerPrefs.GetInt ("2X WINS COUNTER") > 0) {
			PlayerPrefs.SetInt ("2X WINS COUNTER", PlayerPrefs.GetInt ("2X WINS COUNTER") - 1);
		}
		if (PlayerPrefs.GetInt ("2X LUCK COUNTER") > 0) {
			PlayerPrefs.SetInt ("2X LUCK COUNTER", PlayerPrefs.GetInt ("2X LUCK COUNTER") - 1);
			// The indicator state stays 1 while luck spins remain and returns to 0 on the spin
			// that brings the counter to 0.
			GameObject.Find ("action_visual_2X_LUCK").GetComponent<goTo2>().state = 1;
			if (PlayerPrefs.GetInt ("2X LUCK COUNTER") == 0) {
				GameObject.Find ("action_visual_2X_LUCK").GetComponent<goTo2>().state = 0;
			}
			SLOTS.extra_luck += SLOTS.vypocet_stastia();
		}
	}


	
	/// <summary>
	/// Counts symbols on reels 0 to 4, rows 0 to 2. Because the comparison is &gt;=, ties go
	/// to the highest symbol index.
	/// </summary>
	static int urci_majoritny_item() {
		pocty_itemov = new List<int>();
		for (int i = 0; i < 10; i++) {
			pocty_itemov.Add(0);
		}
		for (int j = 0; j < 3; j++) {
			for (int j2 = 0; j2 < 5; j2++) {
				// Symbol values index the count list directly, so every cell read must hold 0 to
				// 9.
				pocty_itemov[SLOTS.sem_luck_bended[j2][j]]++;
			}
		}
		most_item_count_so_far = 0;
		for (int i = 0; i < 10; i++) {
			if (pocty_itemov[i] >= most_item_count_so_far) {
				most_item_count_so_far = pocty_itemov[i];
				most_item_count_so_far_value = i;
			}
		}
		return most_item_count_so_far_value;
	}


	
	/// <summary>
	/// Runs pocet_krat tweaks that all share one symbol; the default -1 picks a random symbol from
	/// 0 to 9 for the whole batch. Cells can repeat within a batch, and a tweak may write the
	/// symbol a cell already holds.
	/// </summary>
	static void premen_nahodny_symbol_v_matici_tak_aby_nezmenil_vysledok_XKRAT(int pocet_krat, int _new_item_changed_value = -1) {
		if (_new_item_changed_value == -1) {
			new_item_changed_value = UnityEngine.Random.Range(0, 10);
		} else {
			new_item_changed_value = _new_item_changed_value;
		}
		for (int i = 0; i < pocet_krat; i++) {
			premen_nahodny_symbol_v_matici_tak_aby_nezmenil_vysledok();
		}
	}


	
	static int Random_left() {
		// Reel index 0 to 4, the reels that paylines read.
		return UnityEngine.Random.Range(0, 5);
	}


	
	/// <summary>
	/// Changes one cell in reels 0 to 4, rows 0 to 2, and keeps the change only if the grid's total
	/// still equals best_result_so_far. Example: if the change extends a run of 2 into a run of 3
	/// and adds 32, the totals differ and the cell reverts.
	/// </summary>
	static void premen_nahodny_symbol_v_matici_tak_aby_nezmenil_vysledok() {
		sem_changed_i = Random_left();
		sem_changed_j = UnityEngine.Random.Range(0, 3);
		sem_changed_value = SLOTS.sem[sem_changed_i][sem_changed_j];
		SLOTS.sem[sem_changed_i][sem_changed_j] = new_item_changed_value;
		DEFAULT_WORLDS_check_whole_matrix_wins();
		current_sum_money_result = 0;
		for (int j = 0; j < SLOTS.next_winnings_money.Count; j++) {
			current_sum_money_result += SLOTS.next_winnings_money[j];
		}
		if (SLOTS.best_result_so_far != current_sum_money_result) {
			SLOTS.sem[sem_changed_i][sem_changed_j] = sem_changed_value;
		}
		// Rechecks so the SLOTS result lists match the grid again after a rollback.
		DEFAULT_WORLDS_check_whole_matrix_wins();
		current_sum_money_result = SLOTS.best_result_so_far;
	}


	
	/// <summary>
	/// Builds a fresh grid of 7 reel lists with 5 entries each; paylines read only reels 0 to 4 and
	/// rows 0 to 2. A held function key forces fixed content; otherwise each cell is a uniform 0 to
	/// 9 or the extra-luck symbol.
	/// </summary>
	public static void DEFAULT_WORLDS_generate_end_matrix() {
		dominating_symbol_for_extra_luck = UnityEngine.Random.Range(0, 10);
		SLOTS.sem = new List<List<int>>();
		for (int j = 0; j < 7; j++) {
			SLOTS.sem.Add(new List<int>());
			for (int i = 0; i < 5; i++) {
				// F1 makes every cell 1, F2 fills reel 1 with 1, F3 fills reel 2 with 1, and F4
				// writes ALL.timer % 10 and advances the timer per cell.
				if (Input.GetKey(KeyCode.F1)) {
					SLOTS.sem[j].Add(1);
				} else if (Input.GetKey(KeyCode.F2)) {
					if (j == 1) {
						SLOTS.sem[j].Add(1);
					} else {
						SLOTS.sem[j].Add(UnityEngine.Random.Range(0, 10));
					}
				} else if (Input.GetKey(KeyCode.F3)) {
					if (j == 2) {
						SLOTS.sem[j].Add(1);
					} else {
						SLOTS.sem[j].Add(UnityEngine.Random.Range(0, 10));
					}
				} else if (Input.GetKey(KeyCode.F4)) {
					SLOTS.sem[j].Add(((int)ALL.timer % 10));
					ALL.timer++;
				} else if ((SLOTS.extra_luck2 > 0) && (UnityEngine.Random.Range(0, 100) < 10 + (SLOTS.extra_luck2 * 5))) {
					SLOTS.extra_luck2--;
					SLOTS.sem[j].Add(dominating_symbol_for_extra_luck);
				} else {
					SLOTS.sem[j].Add(UnityEngine.Random.Range(0, 10));
				}
			}
		}
	}


	
	/// <summary>
	/// Rebuilds all five result lists and scores paylines 0 to lines - 1; indices above 6 add
	/// nothing.
	/// </summary>
	public static void DEFAULT_WORLDS_check_whole_matrix_wins() {
		SLOTS.next_winnings = new List<int>();
		SLOTS.next_winnings_money = new List<int>();
		SLOTS.next_winnings_items_list = new List<List<int>>();
		SLOTS.next_winnings_items_list_rows = new List<List<int>>();
		SLOTS.next_winnings_items_list_rows2 = new List<List<int>>();
		PERFORMANCE_PREMENNA = PlayerPrefs.GetInt("bet");
		int pom_lines = PlayerPrefs.GetInt("lines");
		for (int index = 0; index < pom_lines; index++) {
			// A new list for each line is needed because a winning line stores this list by
			// reference. The five DW_fsem arguments are evaluated left to right, so it ends up
			// holding the row used on reels 0 to 4.
			SLOTS.last_fsem_sequence = new List<int>();
			switch (index) {
				// Rows used on reels 0 to 4 for each line: 0, 1 and 2 are straight rows, 3 is
				// 0,1,2,1,0, 4 is 2,1,0,1,2, 5 is 2,2,2,1,1 and 6 is 0,0,0,1,1.
				case 0:
					DEFAULT_WORLDS_sequence_winnings(index, DW_fsem(0, 0), DW_fsem(1, 0), DW_fsem(2, 0), DW_fsem(3, 0), DW_fsem(4, 0));
					continue;
				case 1:
					DEFAULT_WORLDS_sequence_winnings(index, DW_fsem(0, 1), DW_fsem(1, 1), DW_fsem(2, 1), DW_fsem(3, 1), DW_fsem(4, 1));
					continue;
				case 2:
					DEFAULT_WORLDS_sequence_winnings(index, DW_fsem(0, 2), DW_fsem(1, 2), DW_fsem(2, 2), DW_fsem(3, 2), DW_fsem(4, 2));
					continue;
				case 3:
					DEFAULT_WORLDS_sequence_winnings(index, DW_fsem(0, 0), DW_fsem(1, 1), DW_fsem(2, 2), DW_fsem(3, 1), DW_fsem(4, 0));
					continue;
				case 4:
					DEFAULT_WORLDS_sequence_winnings(index, DW_fsem(0, 2), DW_fsem(1, 1), DW_fsem(2, 0), DW_fsem(3, 1), DW_fsem(4, 2));
					continue;
				case 5:
					DEFAULT_WORLDS_sequence_winnings(index, DW_fsem(0, 2), DW_fsem(1, 2), DW_fsem(2, 2), DW_fsem(3, 1), DW_fsem(4, 1));
					continue;
				case 6:
					DEFAULT_WORLDS_sequence_winnings(index, DW_fsem(0, 0), DW_fsem(1, 0), DW_fsem(2, 0), DW_fsem(3, 1), DW_fsem(4, 1));
					continue;
				default:
					continue;
			}
		}
	}


	
	public static int DW_fsem(int a, int b) {
		// Returns the symbol at reel a, row b, and records row b for the payline being built.
		SLOTS.last_fsem_sequence.Add(b);
		return SLOTS.sem[a][b];
	}


	
	public static void DEFAULT_WORLDS_sequence_winnings(int index, int a, int b, int c, int d, int e) {
		// Scores one payline from its five symbols, reel 0 first; only a run that starts at reel 0
		// can pay.
		List<int> sequence = new List<int>();
		sequence.Add(a);
		sequence.Add(b);
		sequence.Add(c);
		sequence.Add(d);
		sequence.Add(e);
		int current_win = 0;
		int leftmost_same_symbol_count;
		List<int> items_indexy = new List<int>();
		leftmost_same_symbol_count = 0;
		// The first match adds 2, counting both reel 0 and reel 1, and each further match adds 1.
		// The count therefore equals the run length from reel 0 when the run is at least 2, and
		// stays 0 when reel 1 differs. items_indexy collects the reel positions in that run.
		for (int i = 1; i < sequence.Count; i++) {
			if (sequence[i] == sequence[i - 1]) {
				leftmost_same_symbol_count++;
				if (i == 1) {
					leftmost_same_symbol_count++;
					items_indexy.Add(i - 1);
				}
				items_indexy.Add(i);
			} else {
				break;
			}
		}
		if (leftmost_same_symbol_count >= 3) {
			// Example: symbols 3,3,3,5,3 give a count of 3 and positions 0,1,2, so the table pays
			// entry 21, which is 16 * 2 = 32, times bet value / 10. That division is integer, so a
			// bet value under 10 gives 0 and the line is not recorded.
			int win = (DEFAULT_WORLDS_paytable_tabulka(a, leftmost_same_symbol_count) * (SLOTS.get_bet_value_by_number(PERFORMANCE_PREMENNA) / 10)) / 1;
			if (win > 0) {
				current_win += win;
				// These parallel lists share an index: rows holds the line's row on every reel,
				// rows2 holds the rows of the winning cells only, and items_list holds their reel
				// positions.
				SLOTS.next_winnings.Add(index);
				SLOTS.next_winnings_money.Add(win);
				SLOTS.next_winnings_items_list_rows.Add(SLOTS.last_fsem_sequence);
				List<int> pom_items = new List<int>();
				for (int j = 0; j < items_indexy.Count; j++) {
					pom_items.Add(SLOTS.last_fsem_sequence[items_indexy[j]]);
				}
				SLOTS.next_winnings_items_list_rows2.Add(pom_items);
				SLOTS.next_winnings_items_list.Add(items_indexy);
			}
		}
	}


	
	public static int DEFAULT_WORLDS_paytable_tabulka(int index_itemu, int pom_zhod) {
		// Symbol -1 pays 0. Example: symbol 2 with a run of 4 reads entry 16, which is 14 * 4 =
		// 56.
		if (index_itemu == -1) {
			return 0;
		}
		if ((DEFAULT_WORLDS_paytable_list[(index_itemu * 6) + pom_zhod]) == -1) {
			SLOTS.recently_jackpot = true;
			SLOTS.recently_jackpot_value = PlayerPrefs.GetInt("jackpot");
			PlayerPrefs.SetInt("jackpot", 1500000);
			return SLOTS.recently_jackpot_value;
		}
		return DEFAULT_WORLDS_paytable_list[(index_itemu * 6) + pom_zhod];
	}


	
	/// <summary>
	/// Overwrites rows 0 to 2 of reels 0 to 4 with one of 28 fixed layouts built from three
	/// distinct symbols a, b and c.
	/// </summary>
	public static void create_visually_atractive_pattern() {
		a = UnityEngine.Random.Range(0, 10);
		// These loops redraw until b differs from a, and c differs from both.
		do {
			b = UnityEngine.Random.Range(0, 10);
		} while (b == a);
		do {
			c = UnityEngine.Random.Range(0, 10);
		} while ((c == a) || (c == b));
		xsem = new List<List<int>>();
		for (int i = 0; i < 4; i++){
			xsem.Add(new List<int>());	
		}			
		ALL.pom_int2 = UnityEngine.Random.Range(0, 28);
		switch (ALL.pom_int2) {
			#region
			case 0:
				xsem[0] = new List<int>() {a, a, b, c, c};
				xsem[1] = new List<int>() {a, a, b, c, c};
				xsem[2] = new List<int>() {a, a, b, c, c};
				break;
			case 1:
				xsem[0] = new List<int>() {a, b, a, b, a};
				xsem[1] = new List<int>() {a, b, a, b, a};
				xsem[2] = new List<int>() {a, b, a, b, a};
				break;
			case 2:
				xsem[0] = new List<int>() {a, b, b, b, a};
				xsem[1] = new List<int>() {a, b, b, b, a};
				xsem[2] = new List<int>() {a, b, b, b, a};
				break;
			case 3:
				xsem[0] = new List<int>() {a, a, b, b, b};
				xsem[1] = new List<int>() {a, a, b, b, b};
				xsem[2] = new List<int>() {a, a, b, b, b};
				break;
			case 4:
				xsem[0] = new List<int>() {a, a, b, b, c};
				xsem[1] = new List<int>() {b, a, a, a, b};
				xsem[2] = new List<int>() {c, b, b, a, a};
				break;
			case 5:
				xsem[0] = new List<int>() {a, b, c, b, a};
				xsem[1] = new List<int>() {c, a, b, a, c};
				xsem[2] = new List<int>() {a, b, c, b, a};
				break;
			case 6:
				xsem[0] = new List<int>() {a, b, c, b, a};
				xsem[1] = new List<int>() {a, b, c, b, a};
				xsem[2] = new List<int>() {a, b, c, b, a};
				break;
			case 7:
				xsem[0] = new List<int>() {a, b, c, 5, 9};
				xsem[1] = new List<int>() {a, b, c, 5, 9};
				xsem[2] = new List<int>() {a, b, c, 5, 9};
				break;
			case 8:
				xsem[0] = new List<int>() {a, b, b, a, a};
				xsem[1] = new List<int>() {a, a, b, b, a};
				xsem[2] = new List<int>() {a, b, b, a, a};
				break;
			case 9:
				xsem[0] = new List<int>() {b, a, a, a, b};
				xsem[1] = new List<int>() {a, a, b, a, a};
				xsem[2] = new List<int>() {b, a, a, a, b};
				break;
			case 10:
				xsem[0] = new List<int>() {a, a, b, a, a};
				xsem[1] = new List<int>() {a, b, a, b, a};
				xsem[2] = new List<int>() {a, a, b, a, a};
				break;
			case 11:
				xsem[0] = new List<int>() {a, b, a, b, a};
				xsem[1] = new List<int>() {a, b, b, b, a};
				xsem[2] = new List<int>() {a, b, a, b, a};	
				break;
			case 12:
				xsem[0] = new List<int>() {b, a, a, a, b};
				xsem[1] = new List<int>() {a, b, b, b, a};
				xsem[2] = new List<int>() {b, a, a, a, b};
				break;
			case 13:
				xsem[0] = new List<int>() {a, a, b, b, a};
				xsem[1] = new List<int>() {b, b, a, a, b};
				xsem[2] = new List<int>() {a, a, b, b, a};
				break;
			case 14:
				xsem[0] = new List<int>() {a, b, b, a, a};
				xsem[1] = new List<int>() {a, a, b, a, a};
				xsem[2] = new List<int>() {a, a, b, b, a};
				break;
			case 15:
				xsem[0] = new List<int>() {a, b, b, c, c};
				xsem[1] = new List<int>() {a, c, b, c, a};
				xsem[2] = new List<int>() {c, c, b, b, a};
				break;
			case 16:
				xsem[0] = new List<int>() {c, c, b, a, a};
				xsem[1] = new List<int>() {a, b, c, b, a};
				xsem[2] = new List<int>() {a, a, b, c, c};
				break;
			case 17:
				xsem[0] = new List<int>() {c, a, b, a, c};
				xsem[1] = new List<int>() {a, b, a, b, a};
				xsem[2] = new List<int>() {c, a, b, a, c};
				break;
			case 18:
				xsem[0] = new List<int>() {a, b, c, b, a};
				xsem[1] = new List<int>() {b, c, c, c, b};
				xsem[2] = new List<int>() {a, b, c, b, a};
				break;
			case 19:
				xsem[0] = new List<int>() {a, b, b, b, a};
				xsem[1] = new List<int>() {a, a, b, a, a};
				xsem[2] = new List<int>() {a, b, b, b, a};
				break;
			case 20:
				xsem[0] = new List<int>() {a, b, c, c, a};
				xsem[1] = new List<int>() {a, a, b, a, a};
				xsem[2] = new List<int>() {a, c, c, b, a};
				break;
			case 21:
				xsem[0] = new List<int>() {b, b, a, b, a};
				xsem[1] = new List<int>() {a, b, a, b, a};
				xsem[2] = new List<int>() {a, b, a, b, b};
				break;
			case 22:
				xsem[0] = new List<int>() {a, a, b, a, a};
				xsem[1] = new List<int>() {a, a, b, a, a};
				xsem[2] = new List<int>() {b, b, c, b, b};
				break;
			case 23:
				xsem[0] = new List<int>() {a, a, b, a, a};
				xsem[1] = new List<int>() {b, b, a, b, b};
				xsem[2] = new List<int>() {a, a, b, a, a};
				break;
			case 24:
				xsem[0] = new List<int>() {b, a, b, a, b};
				xsem[1] = new List<int>() {a, b, a, b, a};
				xsem[2] = new List<int>() {a, b, a, b, a};
				break;
			case 25:
				xsem[0] = new List<int>() {b, c, b, c, b};
				xsem[1] = new List<int>() {a, c, a, c, a};
				xsem[2] = new List<int>() {a, c, a, c, a};
				break;
			case 26:
				xsem[0] = new List<int>() {b, c, a, c, a};
				xsem[1] = new List<int>() {b, c, b, c, b};
				xsem[2] = new List<int>() {a, c, a, c, b};
				break;
			case 27:
				xsem[0] = new List<int>() {a, b, a, b, a};
				xsem[1] = new List<int>() {b, c, a, c, b};
				xsem[2] = new List<int>() {a, b, a, b, a};
				break;
			#endregion
		}
		// Half the time rows 0 and 2 swap places; only the list references move.
		if (UnityEngine.Random.Range(0, 100) < 50) {
			xsem[3] = xsem[0];
			xsem[0] = xsem[2];
			xsem[2] = xsem[3];
		}
		for (int i = 0; i < 3; i++) {
			for (int j = 0; j < 5; j++) {
				// xsem[i][j] is row i on reel j, while SLOTS.sem is indexed by reel first.
				SLOTS.sem[j][0 + i] = xsem[i][j];
			}
		}
	}
}
