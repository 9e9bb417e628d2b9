/*
 * Draws a live graph of the player's money. On each fixed step where ALL.timer is a multiple of 4
 * it spawns a point from bod at elapsed time and money, then limits the point count and rescales
 * the graph; reset clears the points and restarts the clock.
 */
using UnityEngine;
using System.Collections.Generic;
public class STATISTIKA : MonoBehaviour {

	public GameObject bod;
	
	float cas,cas3;

  
	
	int pocet_objektov,pocet_objektov2;
	
	List<GameObject> list;
	
	
    public float a=500f, b=2f, c=1f;
    public float aa=500f, bb=2f, cc=1f;

	int range_y_max;

	
    public bool never_run_out_of_money;
	
	int hodnota;
	void Awake() {
		list= new List<GameObject>();
		reset();
	}

	public void reset(){

		
		for(int i=0;i<list.Count;i++){
			Destroy(list[i]);
		}

		list= new List<GameObject>();

		cas3 = Time.time;
		ALL.timer=0;
		pocet_objektov=0;
		pocet_objektov2=0;
		
		range_y_max=  1000 ;
		
	}

	void FixedUpdate() {

		cas = Time.time - cas3;

		if(ALL.timer %4==0)TESTOVANIE_vykreslena_statistika();
		
		// Tops money up by 4000 whenever it falls below 100 while the flag is set.
		if(never_run_out_of_money && PlayerPrefs.GetInt("money")<100){
			PlayerPrefs.SetInt("money",PlayerPrefs.GetInt("money")+4000);
		}
	}








    public int hodnota2 = 1000;

    Color col = Color.white;
	public void TESTOVANIE_vykreslena_statistika(){


		ALL.pom_obj = Instantiate(bod)as GameObject;
		ALL.pom_obj.transform.parent=this.transform;
		
		 hodnota = PlayerPrefs.GetInt("money");
		
		 range_y_max = Mathf.Max(range_y_max,hodnota);

        // 30 s and 5000 money place a point at (0.3, 5) before this object's scale applies.
        ALL.pom_obj.transform.localPosition = new Vector3(  cas / 100, hodnota / 1000f, 0);

        ALL.pom_obj.transform.localScale = Vector3.one * 0.25f;


		
        ALL.pom_obj.transform.Find("txt").GetComponent<TextMesh>().text = "" + hodnota;
		ALL.pom_obj.transform.Find("txt").GetComponent<MeshRenderer>().enabled=false;
		

		if(((int)cas%60)==0){
			col = new Color(Random.Range(0f,1f),Random.Range(0f,1f),Random.Range(0f,1f));
		}
		
		
		ALL.pom_obj.GetComponent<SpriteRenderer>().color = col;
		list.Add(ALL.pom_obj);

		for(int i=0;i<list.Count;i++){
            // Setting the scale under the parent and then reparenting keeps points at a fixed
            // world size despite this object's stretched scale.
            list[i].transform.parent = this.transform.parent;
            list[i].transform.localScale = Vector3.one * 0.15f;
			
			list[i].transform.parent = this.transform;
			
			// Shows every (count/6)-th label; with 60 points, labels 10, 20 up to 50.
			if(list.Count/6!=0 && i>0 && (i % (list.Count/6)==0)){
				list[i].transform.Find("txt").GetComponent<MeshRenderer>().enabled=true;
			}else{
				list[i].transform.Find("txt").GetComponent<MeshRenderer>().enabled=false;
			}
		}
		
		pocet_objektov+=1;
		pocet_objektov2+=1;
		// Past 700, removes 100 random points from indices 10 to 599, so the first ten always
		// stay.
		if(pocet_objektov>700){
			
			for(int i=0;i<100;i++){
				
				ALL.pom_obj = list[Random.Range(10,600)];
				
				list.Remove( ALL.pom_obj );
				
				Destroy(ALL.pom_obj); 
				pocet_objektov-=1;
			}
		}

        // With the defaults, x scale is 1 + 1000/pocet_objektov2 and y scale is 0.1 +
        // 1000/range_y_max; 100 points and a peak of 10000 give 11 and 0.2.
        this.transform.localScale = new Vector3(1+a*(b/(pocet_objektov2*c)), 0.1f + aa * (bb / (range_y_max * cc)), 1);

	}











}
