/*
 * Drives one mission entry's countdown display. Awake caches the child text meshes. _Start, called
 * once mission_index and odpocet_plnenia are set, reads the mission start time from field 8 of
 * that mission's comma-separated entry in BM_MANAGER.current_missions_list. FixedUpdate calls tick
 * every obnovovacia_frekvencia_sekund × fps steps. tick compares ALL.DATETIME_NOW with the start
 * time, updates the expiry text and its own refresh rate, and once time runs out sets the mission
 * status to "3" and restyles the item as complete.
 */
using System;
using UnityEngine;

public class AdventureItemScript : MonoBehaviour {


	int timer = 0;
	public float obnovovacia_frekvencia_sekund = 1f;
	TextMesh text, text_start_time;

	int fps;
	int time_to_end; 
	public double total_time_to_expire;
	public int total_time_needed;
	public int mission_index = -1;
	//update timer - bud dokedy to treba refreshovat alebo timer mission
	public bool odpocet_plnenia = false;
	//gameObject kde dat txt ze dokedy to trva
	public GameObject obj_odpocet_plnenia;
	//datetime string of the mission - so i could subtract it from current date
	public string odpocet_plnenia_date;
	//texture complete
	public Sprite bg_complete;

	void Awake () {
		text = transform.Find("item_expiration").GetComponent<TextMesh>();
		text_start_time = transform.Find("item_expiration_time").GetComponent<TextMesh>();

		obj_odpocet_plnenia = transform.Find("item_odpocet_plnenia").gameObject;
		fps = ALL.fps;
	}//Awake
	public void _Start(){
		obnovovacia_frekvencia_sekund = 1f;
		//compatibility
		if(odpocet_plnenia) {
			obj_odpocet_plnenia.GetComponent<MeshRenderer>().enabled = true;
			odpocet_plnenia_date = BM_MANAGER.current_missions_list[mission_index].Split(',')[8];
		}//if
		else {
			obj_odpocet_plnenia.GetComponent<MeshRenderer>().enabled = false;
		}//else
		// Starts at -1 so the first FixedUpdate raises it to 0, which passes the modulo test and
		// ticks at once.
		timer = -1;
	}//_Start

	void FixedUpdate(){
		//opravene kvoli loadingu
		timer++;
		// With fps 60, a 1 s period checks every 60 steps, 0.25 s every 15, 10 s every 600 and 30
		// s every 1800.
		if(timer % (obnovovacia_frekvencia_sekund * fps) == 0) {
			tick();
		}
	}//FixedUpdate

	public void tick(){
		if(odpocet_plnenia) {
			//odpocet
			int tmp_time = total_time_needed - (int)(ALL.DATETIME_NOW - DateTime.Parse(odpocet_plnenia_date)).TotalSeconds;

			if(tmp_time < 60) {
				text.color = Color.red;
				text.text = "Exp. " + tmp_time + " seconds";
				if(tmp_time <= 0) {
					text.color = Color.red;
					text.text = "Expire after closing!";
				}
				obnovovacia_frekvencia_sekund = 0.25f;
			}//if
			else if(tmp_time < 60 * 60) {
				text.color = (Color.red + Color.yellow * 2f) / 3f;
				text.text = "Exp. " + (tmp_time / 60) + " mins";
				obnovovacia_frekvencia_sekund = 10f;
			}//else
			else {
				text.text = "Exp. " + (tmp_time / 60 / 60) + " hrs";
				obnovovacia_frekvencia_sekund = 30f;
			}//else
			// The complete branch runs once, because it clears odpocet_plnenia and tick does
			// nothing afterwards.
			if(tmp_time > 0) {
				obj_odpocet_plnenia.GetComponent<TextMesh>().text = Camera.main.GetComponent<GameEngine>().time_prepocet(tmp_time);
			}//if
			else {
				odpocet_plnenia = false;
				//complete
				obj_odpocet_plnenia.GetComponent<TextMesh>().text = "COMPLETE";
				BM_MANAGER.change_mission_status(mission_index, "3");
				transform.Find("bg_dark").GetComponent<SpriteRenderer>().enabled = false;
				transform.Find("bg").GetComponent<SpriteRenderer>().sprite = bg_complete;

				//vypnute at expire
				transform.Find("item_expiration").GetComponent<MeshRenderer>().enabled = false;
				//vypnut eelementy
				for(int el = 0; el < 4; el++) {
					transform.Find("elementy_" + el).GetComponent<SpriteRenderer>().enabled = false;
					transform.Find("elementy_" + el + "_txt").GetComponent<TextMesh>().text = string.Empty;
				}//for
				 //menej miesta
				transform.Find("item_name").GetComponent<TextMesh>().text = transform.Find("item_name").GetComponent<TextMesh>().text.Split('~')[0];
				transform.Find("item_name").transform.localPosition = ALL.newVector3(-2.89f, 0.5f, -0.32f);
				transform.Find("item_odpocet_plnenia").transform.localPosition = ALL.newVector3(-0.73f, -0.36f, -0.31f);
				transform.Find("item_odpocet_plnenia").GetComponent<TextMesh>().color = (Color.yellow * 2f + Color.white) / 3f;
				transform.Find("item_odpocet_plnenia").GetComponent<TextMesh>().fontSize = 150;
			}//else
		}//if
	}//tick
}//class
