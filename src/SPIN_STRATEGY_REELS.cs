/*
 * Lays out the visible reels for a world. It picks a reel count from 3 to 7 and a mode flag, moves
 * the objects slot_line_1 to slot_line_7 to fixed x positions, and parks the unused ones further
 * right. The count is kept in current_reels_used, which get_x_from_column reads, so symbol
 * positions match the layout only after REELS_ENABLED has run for the current world.
 * get_y_from_row gives the y of the three rows.
 */
using UnityEngine;

public class SPIN_STRATEGY_REELS : MonoBehaviour {

 

	#region MOD HRY
	/// <summary>
	/// At most one of these is true after REELS_ENABLED_by_world; worlds listed with only a reel
	/// count leave all three false.
	/// </summary>
	public static bool collector_mod_hry;
	public static bool classic_mod_hry;
	public static bool mixage_mod_hry;
	#endregion

	#region POSITIONS OF REELS
	/// <summary>
	/// X positions of reel columns, grouped by reel count; each name gives the reel count and then
	/// the 1-based column.
	/// </summary>
	static float pos_reel_3_1=0.05f;
	static float pos_reel_3_2=1.5f;
	static float pos_reel_3_3=2.97f;
	
	static float pos_reel_4_1=-0.68f;
	static float pos_reel_4_2=0.78f;
	static float pos_reel_4_3=2.28f;
	static float pos_reel_4_4=3.75f;
	
	static float pos_reel_5_1=-1.4f;
	static float pos_reel_5_2=0.05f;
	static float pos_reel_5_3=1.5f;
	static float pos_reel_5_4=2.97f;
	static float pos_reel_5_5=4.41f;
	
	static float pos_reel_6_1=-2.13f;
	static float pos_reel_6_2=-0.68f;
	static float pos_reel_6_3=0.77f;
	static float pos_reel_6_4=2.24f;
	static float pos_reel_6_5=3.6799998f;
	static float pos_reel_6_6=5.17f;
	
	
	static float  pos_reel_7_1=-2.13f;
	static float  pos_reel_7_2=-0.9f;
	static float  pos_reel_7_3=0.32f;
	static float  pos_reel_7_4=1.55f;
	static float  pos_reel_7_5=2.7799997f;
	static float  pos_reel_7_6=4.02f;
	static float  pos_reel_7_7=5.2200003f;
	#endregion
	
	#region POSITIONS OF ROWS
	/// <summary>
	/// Y positions of rows 1 to 3, top to bottom.
	/// </summary>
	static float pos_row_1 = 2.636017f;
	static float pos_row_2 = 0.386015f;
	static float pos_row_3 = -1.863986f;
	#endregion
	
	/// <summary>
	/// Read by get_x_from_column; it stays 7 until a world sets it.
	/// </summary>
	public static int  current_reels_used=7 ;
	
	/// <summary>
	/// Rows are 1-based; any other value returns 0.
	/// </summary>
	public static float get_y_from_row(int i){
		if(i==1)return pos_row_1;
		if(i==2)return pos_row_2;
		if(i==3)return pos_row_3;
		
		
		return 0;
	}
	
	/// <summary>
	/// Columns are 1-based and looked up in the group for current_reels_used; with 5 reels, column
	/// 2 gives 0.05. A column past the count, or a count outside 3 to 7, falls through to 0.
	/// </summary>
	public static float get_x_from_column(int i){
		
		if(current_reels_used==3){
			if(i==1)return pos_reel_3_1;
			if(i==2)return pos_reel_3_2;
			if(i==3)return pos_reel_3_3;
		}else
		if(current_reels_used==4){
			if(i==1)return pos_reel_4_1;
			if(i==2)return pos_reel_4_2;
			if(i==3)return pos_reel_4_3;
			if(i==4)return pos_reel_4_4;
		}else
		if(current_reels_used==5){
			if(i==1)return pos_reel_5_1;
			if(i==2)return pos_reel_5_2;
			if(i==3)return pos_reel_5_3;
			if(i==4)return pos_reel_5_4;
			if(i==5)return pos_reel_5_5;
		}else
		if(current_reels_used==6){
			if(i==1)return pos_reel_6_1;
			if(i==2)return pos_reel_6_2;
			if(i==3)return pos_reel_6_3;
			if(i==4)return pos_reel_6_4;
			if(i==5)return pos_reel_6_5;
			if(i==6)return pos_reel_6_6;
		}else
		if(current_reels_used==7){
			if(i==1)return pos_reel_7_1;
			if(i==2)return pos_reel_7_2;
			if(i==3)return pos_reel_7_3;
			if(i==4)return pos_reel_7_4;
			if(i==5)return pos_reel_7_5;
			if(i==6)return pos_reel_7_6;
			if(i==7)return pos_reel_7_7;
		}
		
		return 0;
	}

	/// <summary>
	/// Flags are cleared first so a flag from the previous world never carries over.
	/// </summary>
	public static void REELS_ENABLED_by_world(int world_index){
		
		collector_mod_hry =false;
		classic_mod_hry =false;
		mixage_mod_hry =false;
		
		
		switch(world_index){
		// World 26, for example, gets three reels and no mode flag.
		case 26: REELS_ENABLED(3); 	break;//1
		case 27: REELS_ENABLED(4); 	break;//1
			
		// Collector worlds use 6 or 7 reels.
		case 30: collector_mod_hry =true;	REELS_ENABLED(6); 	break;//1
			
			
		case 31: 			  		REELS_ENABLED(3); 	break;//1
		case 33: collector_mod_hry =true;	REELS_ENABLED(7); 	break;//1
			
		case 34:					REELS_ENABLED(3); 	break;
			
		case 44:	collector_mod_hry =true;	REELS_ENABLED(7); 	break;
		case 45:	collector_mod_hry =true;	REELS_ENABLED(7); 	break;
			
		case 46:	     			REELS_ENABLED(3); 	break;
		case 47:	     			REELS_ENABLED(3); 	break;
		case 48:	     			REELS_ENABLED(3); 	break;
		case 49:	     			REELS_ENABLED(3); 	break;
		case 50:	     			REELS_ENABLED(3); 	break;
		case 51:	     			REELS_ENABLED(3); 	break;
		case 52:	     			REELS_ENABLED(3); 	break;
		case 53:	     			REELS_ENABLED(3); 	break;
		case 54:	     			REELS_ENABLED(3); 	break;
		case 55:	     			REELS_ENABLED(3); 	break;
		case 56:	     			REELS_ENABLED(3); 	break;
			
		case 57:	   			    REELS_ENABLED(4); 	break;
		case 59:collector_mod_hry =true;	REELS_ENABLED(6); 	break;
		case 60:collector_mod_hry =true;	REELS_ENABLED(7); 	break;



			
		// Every classic world uses 5 reels.
		case 0: 	classic_mod_hry =true;	REELS_ENABLED(5); 	break;//1 modranovy
		case 7: 	classic_mod_hry =true;	REELS_ENABLED(5); 	break;//2 
		case 15: 	classic_mod_hry =true;	REELS_ENABLED(5); 	break;//3 
		case 21: 	classic_mod_hry =true;	REELS_ENABLED(5); 	break;//4 
		case 22: 	classic_mod_hry =true;	REELS_ENABLED(5); 	break;//5 
		case 23: 	classic_mod_hry =true;	REELS_ENABLED(5); 	break;//6 
		
		
		case 35: 	classic_mod_hry =true;	REELS_ENABLED(5); 	break;
		case 36: 	classic_mod_hry =true;	REELS_ENABLED(5); 	break;
		case 37: 	classic_mod_hry =true;	REELS_ENABLED(5); 	break;
		case 38: 	classic_mod_hry =true;	REELS_ENABLED(5); 	break;
		case 39: 	classic_mod_hry =true;	REELS_ENABLED(5); 	break;
			
		case 41: 	classic_mod_hry =true;	REELS_ENABLED(5); 	break;
	
		// Any index not listed, such as 99, becomes a 5-reel mixage world.
		default: 	mixage_mod_hry =true;	REELS_ENABLED(5); 	break;
		}
		
	}
	
	public static void REELS_ENABLED(int _reels){
		
		
		// Set before any object moves so that later column lookups use the same group as the
		// layout below.
		current_reels_used = _reels; // podla toho aki mod je na nastavenie posunu
		
		// Each moved reel keeps its current y and gets z 0. GameObject.Find returns null when no
		// object has the name, so every slot_line object up to slot_line_7 must exist in the
		// scene. A count outside 3 to 7 moves no reel into place.
		if(_reels==3){
			GameObject.Find("slot_line_1").transform.localPosition = ALL.newVector3( pos_reel_3_1, GameObject.Find("slot_line_1").transform.localPosition.y, 0 );
			GameObject.Find("slot_line_2").transform.localPosition = ALL.newVector3( pos_reel_3_2, GameObject.Find("slot_line_2").transform.localPosition.y, 0 );
			GameObject.Find("slot_line_3").transform.localPosition = ALL.newVector3( pos_reel_3_3, GameObject.Find("slot_line_3").transform.localPosition.y, 0 );
		}
		
		if(_reels==4){
			GameObject.Find("slot_line_1").transform.localPosition = ALL.newVector3( pos_reel_4_1, GameObject.Find("slot_line_1").transform.localPosition.y, 0 );
			GameObject.Find("slot_line_2").transform.localPosition = ALL.newVector3( pos_reel_4_2, GameObject.Find("slot_line_2").transform.localPosition.y, 0 );
			GameObject.Find("slot_line_3").transform.localPosition = ALL.newVector3( pos_reel_4_3, GameObject.Find("slot_line_3").transform.localPosition.y, 0 );
			GameObject.Find("slot_line_4").transform.localPosition = ALL.newVector3( pos_reel_4_4, GameObject.Find("slot_line_4").transform.localPosition.y, 0 );
		}
		
		if(_reels==5){
			GameObject.Find("slot_line_1").transform.localPosition = ALL.newVector3( pos_reel_5_1, GameObject.Find("slot_line_1").transform.localPosition.y, 0 );
			GameObject.Find("slot_line_2").transform.localPosition = ALL.newVector3( pos_reel_5_2, GameObject.Find("slot_line_2").transform.localPosition.y, 0 );
			GameObject.Find("slot_line_3").transform.localPosition = ALL.newVector3( pos_reel_5_3, GameObject.Find("slot_line_3").transform.localPosition.y, 0 );
			GameObject.Find("slot_line_4").transform.localPosition = ALL.newVector3( pos_reel_5_4, GameObject.Find("slot_line_4").transform.localPosition.y, 0 );
			GameObject.Find("slot_line_5").transform.localPosition = ALL.newVector3( pos_reel_5_5, GameObject.Find("slot_line_5").transform.localPosition.y, 0 );
		}
		
		if(_reels==6){
			GameObject.Find("slot_line_1").transform.localPosition = ALL.newVector3( pos_reel_6_1, GameObject.Find("slot_line_1").transform.localPosition.y, 0 );
			GameObject.Find("slot_line_2").transform.localPosition = ALL.newVector3( pos_reel_6_2, GameObject.Find("slot_line_2").transform.localPosition.y, 0 );
			GameObject.Find("slot_line_3").transform.localPosition = ALL.newVector3( pos_reel_6_3, GameObject.Find("slot_line_3").transform.localPosition.y, 0 );
			GameObject.Find("slot_line_4").transform.localPosition = ALL.newVector3( pos_reel_6_4, GameObject.Find("slot_line_4").transform.localPosition.y, 0 );
			GameObject.Find("slot_line_5").transform.localPosition = ALL.newVector3( pos_reel_6_5, GameObject.Find("slot_line_5").transform.localPosition.y, 0 );
			GameObject.Find("slot_line_6").transform.localPosition = ALL.newVector3( pos_reel_6_6, GameObject.Find("slot_line_6").transform.localPosition.y, 0 );
			
		}
		
		if(_reels==7){
			GameObject.Find("slot_line_1").transform.localPosition = ALL.newVector3( pos_reel_7_1, GameObject.Find("slot_line_1").transform.localPosition.y, 0 );
			GameObject.Find("slot_line_2").transform.localPosition = ALL.newVector3( pos_reel_7_2, GameObject.Find("slot_line_2").transform.localPosition.y, 0 );
			GameObject.Find("slot_line_3").transform.localPosition = ALL.newVector3( pos_reel_7_3, GameObject.Find("slot_line_3").transform.localPosition.y, 0 );
			GameObject.Find("slot_line_4").transform.localPosition = ALL.newVector3( pos_reel_7_4, GameObject.Find("slot_line_4").transform.localPosition.y, 0 );
			GameObject.Find("slot_line_5").transform.localPosition = ALL.newVector3( pos_reel_7_5, GameObject.Find("slot_line_5").transform.localPosition.y, 0 );
			GameObject.Find("slot_line_6").transform.localPosition = ALL.newVector3( pos_reel_7_6, GameObject.Find("slot_line_6").transform.localPosition.y, 0 );
			GameObject.Find("slot_line_7").transform.localPosition = ALL.newVector3( pos_reel_7_7, GameObject.Find("slot_line_7").transform.localPosition.y, 0 );
			
		}
		
		// Reels beyond the chosen count are moved out to the right.
		hide_rest_from(_reels);
	}
	
	/// <summary>
	/// Moves each reel numbered above the count to x 15, 16, 17 or 18; with 3 reels, reels 4 to 7
	/// all move, and with 7 none do.
	/// </summary>
	private static void hide_rest_from(int _rest_reels){
		if(_rest_reels<4)GameObject.Find("slot_line_4").transform.localPosition = ALL.newVector3( 15, GameObject.Find("slot_line_4").transform.localPosition.y, 0 );
		if(_rest_reels<5)GameObject.Find("slot_line_5").transform.localPosition = ALL.newVector3( 16, GameObject.Find("slot_line_4").transform.localPosition.y, 0 );
		if(_rest_reels<6)GameObject.Find("slot_line_6").transform.localPosition = ALL.newVector3( 17, GameObject.Find("slot_line_4").transform.localPosition.y, 0 );
		if(_rest_reels<7)GameObject.Find("slot_line_7").transform.localPosition = ALL.newVector3( 18, GameObject.Find("slot_line_4").transform.localPosition.y, 0 );
	}
}
