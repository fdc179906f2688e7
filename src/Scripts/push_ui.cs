/*
 * Routes each UI click to an action chosen by the clicked GameObject's own name: scene loads,
 * panel swaps, purchases paid from score.score_point, external pages or ads, and ranking updates.
 * All game state lives on a score component found by name in Start. Its flags b_rock and b_rock2
 * act as locks: many branches test them before acting, and set or clear them as panels open and
 * close. Panels change through open_close and fal_k, which play a "close" animation and then
 * switch objects on or off after a delay. Purchases subtract the price, save both the balance and
 * an ownership flag to PlayerPrefs, then refresh price tags through bg_kakunin.
 */
using UnityEngine;
using System;
using System.Collections;
using UnityEngine.SceneManagement;
using System.Collections.Generic;

/// <summary>
/// The same script sits on many buttons with different fields assigned; what an instance does
/// depends entirely on transform.name, so renaming a button in the scene changes or disables its
/// behaviour.
/// </summary>
public class push_ui : MonoBehaviour {

	public GameObject c_push1;
	public GameObject c_push2;
	/// <summary>
	/// Main panel that many branches close: they play its Animator "close" state, then deactivate
	/// it after 0.5 s so the animation can finish first.
	/// </summary>
	public GameObject config;
	public GameObject ui_top;
	public GameObject cap;

	public GameObject sui_tarinai;
	public GameObject WaterPricePanel;
	public GameObject WaterBuyPanel;
	public GameObject sui_max;

	public GameObject kurage_dashi;
	public GameObject k1_panel;
	public GameObject k_o_pane;
	public GameObject k_o_pane2;
	public GameObject kura_tarinai;
	public GameObject kura_name;
	public GameObject kura_kounyu;
	public GameObject kura_max;
	public GameObject name_in;
	public GameObject hint_panel;
	public UIInput UIInput;

	/// <summary>
	/// Found through the GameObject named "score" in Start; every branch reads and writes shared
	/// game state through it, including the locks, tutorial step, points and ownership flags.
	/// </summary>
	score score;
	bool push_f_r = false;
	bool push_f_l = false;

	public GameObject BubbleEffect;
	public GameObject eff_pos_r;
	public GameObject eff_pos_l;

	public f_name_s f_name_s;
	public GameObject BaitRight;
	public GameObject BaitLeft;
	public GameObject PriceTag;
	public GameObject PriceSoldTag;
	/// <summary>
	/// Set true by bg_kakunin when this button's background is already owned; the bgkou_ branches
	/// then refuse to open the purchase panel.
	/// </summary>
	bool kou;
	public haichi haichi;

	public GameObject open_se;
	public GameObject close_se;
	public GameObject water_se;
	/// <summary>
	/// Holds the most recently instantiated sound-effect object; each open_s, close_s or water_s
	/// call replaces the reference.
	/// </summary>
	GameObject se_i;

	PlacementExample PlacementExample;

	public CommandController sumi;
	RankingUtility RankingUtility;

	public GameObject rank_w;
	/// <summary>
	/// Incremented once per returned ranking entry inside kousin's callback.
	/// </summary>
	int jyuni;
	public k_name k_name;
	/// <summary>
	/// Shown while bait placement is active: the bust branch turns it on together with
	/// haichi.BaitInProgress, and the config branch turns both off.
	/// </summary>
	public GameObject BaitUi;
	public tes_timer3 tes_timer3;
	public tes_timer4 tes_timer4;
	/// <summary>
	/// Set by the shop and retray branches before they load a scene, so further clicks fail their
	/// retray_f == false test. This class only ever sets it to true, so each instance starts at
	/// most one such load.
	/// </summary>
	bool retray_f = false;

	/// <summary>
	/// score must be found before bg_kakunin runs, because bg_kakunin reads the bg ownership flags
	/// from it.
	/// </summary>
	void Start () {
		score = GameObject.Find ("score").GetComponent<score> ();
		bg_kakunin ();
		PlacementExample = GameObject.Find ("PlacementExample").GetComponent<PlacementExample> ();
		RankingUtility = GetComponent<RankingUtility> ();
	}

	/// <summary>
	/// Each call creates a new instance of the sound prefab.
	/// </summary>
	void open_s () {
		se_i = Instantiate (open_se);
	}
	void close_s () {
		se_i = Instantiate (close_se);
	}
	void water_s () {
		se_i = Instantiate (water_se);
	}
	
	void Update () {
	
	}
	/// <summary>
	/// The branches form one else-if chain tested in order, so only the first matching name runs.
	/// In conditions that mix &amp;&amp; and ||, &amp;&amp; binds tighter: A &amp;&amp; B
	/// &amp;&amp; C || D means (A &amp;&amp; B &amp;&amp; C) || D.
	/// </summary>
	void OnClick () {
		
		//button start
		if (transform.name == "start" && (score.b_rock == false)) {
			score.b_rock = true;
			open_s ();
			score.faze = 0;
			score.bust_on = 0;
			print ("main_s");
			SceneManager.LoadSceneAsync ("load");
		}
		//button start
		else if (transform.name == "start2" && (score.b_rock == false) && (score.tutorial == 4) || (transform.name == "start2" && (score.b_rock == false) && (score.tutorial == 100))) {
			score.faze = 0;
			score.b_rock = true;
			score.bust_on = 0;
			SceneManager.LoadSceneAsync ("load2");
		}
		//button port
		else if (transform.name == "s_modori_bg" && (score.b_rock == false) && (score.tutorial == 100)) {
			score.b_rock2 = false;
			open_s ();
			SceneManager.LoadSceneAsync ("load");
		}
		//button port
		else if (transform.name == "s_modori" && (score.b_rock == false) && (score.tutorial == 100)) {
			open_s ();
			score.faze = 0;
			SceneManager.LoadSceneAsync ("load");
		}

		//button port
		else if (transform.name == "s_modori2" && (score.b_rock == false) || (transform.name == "s_modori2") && (score.tutorial == 6)) {
			open_s ();
			SceneManager.LoadSceneAsync ("load");
		}
		//button config
		else if (transform.name == "config" && (score.b_rock == false) && (score.tutorial == 100) || (transform.name == "config" && (score.b_rock == false) && (score.tutorial == 1)) || (transform.name == "config" && (score.b_rock == false) && (score.tutorial == 4) || (transform.name == "config" && (haichi.BaitInProgress == true) && (score.tutorial == 100)))) {
			open_s ();
			if (score.tutorial == 1) {
				haichi.tuto3m ();
				score.b_rock = true;
			} else if (score.tutorial == 4) {
				score.b_rock = true;
				haichi.tuto9m ();
			} else {
				score.b_rock = true;
			}
			config.SetActive (true);
			// Opening config cancels bait placement, so BaitUi is not left active behind the
			// panel.
			if (haichi.BaitInProgress == true) {
				haichi.BaitInProgress = false;
				BaitUi.SetActive (false);
			}
		}

		//button ipai
		else if (transform.name == "ipai") {
			Animator anim = config.GetComponent<Animator> ();
			anim.Play ("close");
			close_s ();
			score.b_rock2 = false;
			StartCoroutine (fal_k (config, 0.5f, 0));
		}
		//button hukatu
		else if (transform.name == "hukatu") {
			tes_timer3.reset ();
			tes_timer4.reset ();

			score.henka = 0;
			PlayerPrefs.SetInt ("henka", score.henka);
			haichi.haichi_senbatu ();
			Animator anim = config.GetComponent<Animator> ();
			anim.Play ("close");
			close_s ();
			score.b_rock = false;
			StartCoroutine (fal_k (config, 0.5f, 0));
		}
		//button return tuto
		else if (transform.name == "retun_kou" ) {
			Animator anim = config.GetComponent<Animator> ();
			anim.Play ("close");
			score.b_rock = false;
			close_s ();
			if (score.tutorial == 5) {
				score.tutorial = 6;
				tuto_shop2 tuto_shop2 = GameObject.Find ("tuto_shop2").GetComponent<tuto_shop2> ();
				tuto_shop2.tuto6_m ();
			} else {
				StartCoroutine (fal_k (config, 0.5f, 0));
			}
		}
		//button config return
		else if (transform.name == "retun" && (score.tutorial == 100)) {
			Animator anim = config.GetComponent<Animator> ();
			anim.Play ("close");
			close_s ();
			score.b_rock = false;
			StartCoroutine (fal_k (config, 0.5f, 0));
		}
		//button config return
		else if (transform.name == "bg_retun" && (score.tutorial == 100)) {
			score.b_rock2 = false;
			Animator anim = config.GetComponent<Animator> ();
			anim.Play ("close");
			close_s ();
			score.b_rock = false;
			StartCoroutine (fal_k (config, 0.5f, 0));
		}
		//button ranniki return
		else if (transform.name == "retun2" && (score.b_rock2 == false) && (score.tutorial == 100)) {
			close_s ();
			score.b_rock = false;
			Animator anim = config.GetComponent<Animator> ();
			anim.Play ("close");
			StartCoroutine (fal_k (config, 0.5f, 0));
		}
		//k retun
		else if (transform.name == "retun3") {
			Animator anim = k_o_pane.GetComponent<Animator> ();
			anim.Play ("close");
			score.b_rock2 = false;
			close_s ();
			StartCoroutine (fal_k (k_o_pane, 0.5f, 0));
		}

		//k ok
		else if (transform.name == "ok_poi") {
			Animator anim = k_o_pane.GetComponent<Animator> ();
			anim.Play ("close");
			score.b_rock = false;
			close_s ();
			StartCoroutine (fal_k (k_o_pane, 0.5f, 0));
		}

		//k_retun1
		else if (transform.name == "k_retun1" && (score.tutorial == 100)) {
			close_s ();
			StartCoroutine (open_close (kurage_dashi, config));
		}

		//k_retun2
		else if (transform.name == "k_retun2" && (score.b_rock2 == false) && (score.tutorial == 100)) {
			close_s ();
			StartCoroutine (open_close (k1_panel, kurage_dashi));
		}

		//button bgkou_1 k1
		else if (transform.name == "bgkou_1" && (score.b_rock2 == false) && (kou == false)) {
			score.b_rock2 = true;
			open_s ();
			k1_panel.SetActive (true);

		}
		//button bgkou_2 k2
		else if (transform.name == "bgkou_2" && (score.b_rock2 == false) && (kou == false)) {
			score.b_rock2 = true;
			open_s ();
			k1_panel.SetActive (true);

		}
		//button bgkou_3 k3
		else if (transform.name == "bgkou_3" && (score.b_rock2 == false)  && (kou == false)) {
			score.b_rock2 = true;
			open_s ();
			k1_panel.SetActive (true);

		}
		//button bgkou_4 k4
		else if (transform.name == "bgkou_4" && (score.b_rock2 == false)  && (kou == false)) {
			score.b_rock2 = true;
			open_s ();
			k1_panel.SetActive (true);

		}
		//button bgkou_5 k5
		else if (transform.name == "bgkou_5" && (score.b_rock2 == false)  && (kou == false)) {
			score.b_rock2 = true;
			open_s ();
			k1_panel.SetActive (true);

		}
		//button bgkou_6 k6
		else if (transform.name == "bgkou_6" && (score.b_rock2 == false)  && (kou == false)) {
			score.b_rock2 = true;
			open_s ();
			k1_panel.SetActive (true);

		}
		//button bgkou_7 k7
		else if (transform.name == "bgkou_7" && (score.b_rock2 == false)  && (kou == false)) {
			score.b_rock2 = true;
			open_s ();
			k1_panel.SetActive (true);

		}
		//button bgkou_8 k8
		else if (transform.name == "bgkou_8" && (score.b_rock2 == false)  && (kou == false)) {
			score.b_rock2 = true;
			open_s ();
			k1_panel.SetActive (true);

		}
		//button bgkou_9 k9
		else if (transform.name == "bgkou_9" && (score.b_rock2 == false)  && (kou == false)) {
			score.b_rock2 = true;
			open_s ();
			k1_panel.SetActive (true);
		}
		//button shop
		else if (transform.name == "shop" && (score.tutorial == 100) && (score.b_rock2 == false) && (retray_f == false)) {
			score.b_rock = false;
			retray_f = true;
			open_s ();
			score.faze = 1;
			FadeManager.Instance.LoadLevel ("shop_main",0.3f);
		}
		else if (transform.name == "more" && (score.tutorial == 100) && (score.b_rock2 == false)) {
			score.b_rock = false;
			open_s ();
			Application.OpenURL ("http://games.example");
		}
		//button mirinix
		else if (transform.name == "mirinix" && (score.b_rock == false)) {
			Application.OpenURL ("http://games.example");
		}
		//button more_game
		else if (transform.name == "more_game"  && (score.tutorial == 100) && (score.b_rock2 == false)) {
			print ("more_game");
			score.tap_action = true;
			score.koukoku = true;
			PlacementExample.oshow_direct ();
		}
		//button koukoku
		else if (transform.name == "koukoku" && (score.tutorial == 100)) {
			score.tap_action = true;
			score.koukoku = true;
			PlacementExample.oshow_direct ();
		}
		//button hint
		else if (transform.name == "hint" && (score.tutorial == 100)) {
			StartCoroutine (open_close (config, hint_panel));
		}

		//button privacy
		else if (transform.name == "privacy" && (score.b_rock == false)) {
			Application.OpenURL ("http://privacy.example/PrivacyPolicy.html");
		}
		//button kansyou
		else if (transform.name == "kansyou"  && (score.tutorial == 100)) {
			Animator anim = config.GetComponent<Animator> ();
			anim.Play ("close");
			open_s ();
			StartCoroutine (fal_k (config, 0.5f, 0));
			ui_top.SetActive (false);
			cap.SetActive (true);
		}
		//k ok
		else if (transform.name == "kou_ok") {
			open_s ();
			kurage_dashi.SetActive (true);
			Animator anim = k_o_pane.GetComponent<Animator> ();
			anim.Play ("close");
			StartCoroutine (fal_k (k_o_pane, 0.5f, 0));
		}
		//bust
		else if (transform.name == "bust" && (score.tutorial == 100) && (haichi.BaitInProgress == false) || (transform.name == "bust" && (score.tutorial == 4) && (haichi.BaitInProgress == false))) {
			haichi.esa_keisan ();
			BaitUi.SetActive (true);
			score.b_rock = true;
			haichi.BaitInProgress = true;
			if (score.tutorial == 4) {
				haichi.tuto9on ();
			}
			Animator anim = config.GetComponent<Animator> ();
			anim.Play ("close");
			close_s ();

			StartCoroutine (fal_k (config, 0.5f, 0));
		}

		//button main
		else if (transform.name == "main_kura" && (score.b_rock == false) || (transform.name == "main_kura") && (score.tutorial == 3)) {
			open_s ();
			score.faze = 0;
			FadeManager.Instance.LoadLevel ("shop_kurage",0.3f);
		}

		//button main
		else if (transform.name == "main_kura2" && (score.b_rock == false) || (transform.name == "main_kura2") && (score.tutorial == 3)) {
			score.faze = 0;
			open_s ();
			FadeManager.Instance.LoadLevel ("shop_kurage2",0.3f);
		}

		//k1 button
		else if (transform.name == "kura1" && (score.b_rock == false) && (score.tutorial == 100) || (transform.name == "kura1") && (score.tutorial == 4)) {
			score.b_rock = true;
			k1_panel.SetActive (true);
			open_s ();
			if (score.tutorial == 4) {
				tuto_shop2 tuto_shop2 = GameObject.Find ("tuto_shop2").GetComponent<tuto_shop2> ();
				tuto_shop2.tuto5_m ();
			}
		}

		//button kura1n
		else if (transform.name == "kura1n" && (score.b_rock == false) && (score.tutorial == 100) && (score.kurage1_1_pn == 0)) {
			score.b_rock = true;
			open_s ();
			k1_panel.SetActive (true);
		}
		//button kura2n
		else if (transform.name == "kura2n" && (score.b_rock == false) && (score.tutorial == 100) && (score.kurage2_1_pn == 0)) {
			score.b_rock = true;
			open_s ();
			k1_panel.SetActive (true);
		}
		//button kura3n
		else if (transform.name == "kura3n" && (score.b_rock == false) && (score.tutorial == 100) && (score.kurage3_1_pn == 0)) {
			score.b_rock = true;
			open_s ();
			k1_panel.SetActive (true);
		}
		//button kura4n
		else if (transform.name == "kura4n" && (score.b_rock == false) && (score.tutorial == 100) && (score.kurage4_1_pn == 0)) {
			score.b_rock = true;
			open_s ();
			k1_panel.SetActive (true);
		}
		//button kura5n
		else if (transform.name == "kura5n" && (score.b_rock == false) && (score.tutorial == 100) && (score.kurage5_1_pn == 0)) {
			score.b_rock = true;
			open_s ();
			k1_panel.SetActive (true);
		}
		//button kura6n
		else if (transform.name == "kura6n" && (score.b_rock == false) && (score.tutorial == 100) && (score.kurage6_1_pn == 0)) {
			score.b_rock = true;
			open_s ();
			k1_panel.SetActive (true);
		}
		//button kura7n
		else if (transform.name == "kura7n" && (score.b_rock == false) && (score.tutorial == 100) && (score.kurage7_1_pn == 0)) {
			score.b_rock = true;
			open_s ();
			k1_panel.SetActive (true);
		}
		//button kura8n
		else if (transform.name == "kura8n" && (score.b_rock == false) && (score.tutorial == 100) && (score.kurage8_1_pn == 0)) {
			score.b_rock = true;
			open_s ();
			k1_panel.SetActive (true);
		}
		//button kura_n k_name
		else if (transform.name == "kura_n") {
			score.b_rock = false;
			score.b_rock2 = false;
			Animator anim = k_o_pane.GetComponent<Animator> ();
			anim.Play ("close");
			close_s ();
			if (score.tutorial == 4) {
				tuto_shop2 tuto_shop2 = GameObject.Find ("tuto_shop2").GetComponent<tuto_shop2> ();
				tuto_shop2.tuto5_n ();
			}
			StartCoroutine (fal_k (k_o_pane, 0.5f, 0));
		}

		//button bg1_y
		else if (transform.name == "bg1_y" && (score.b_rock == false)) {
			StartCoroutine (bg_kounyu (score.bg_nedan1, 1));
		}

		//button bg2_y
		else if (transform.name == "bg2_y" && (score.b_rock == false)) {
			StartCoroutine (bg_kounyu (score.bg_nedan2, 2));
		}

		//button bg3_y
		else if (transform.name == "bg3_y" && (score.b_rock == false)) {
			StartCoroutine (bg_kounyu (score.bg_nedan3, 3));
		}

		//button bg4_y
		else if (transform.name == "bg4_y" && (score.b_rock == false)) {
			StartCoroutine (bg_kounyu (score.bg_nedan4, 4));
		}

		//button bg5_y
		else if (transform.name == "bg5_y" && (score.b_rock == false)) {
			StartCoroutine (bg_kounyu (score.bg_nedan5, 5));
		}

		//button bg6_y
		else if (transform.name == "bg6_y" && (score.b_rock == false)) {
			StartCoroutine (bg_kounyu (score.bg_nedan6, 6));
		}

		//button bg7_y
		else if (transform.name == "bg7_y" && (score.b_rock == false)) {
			StartCoroutine (bg_kounyu (score.bg_nedan7, 7));
		}

		//button bg8_y
		else if (transform.name == "bg8_y" && (score.b_rock == false)) {
			StartCoroutine (bg_kounyu (score.bg_nedan8, 8));
		}

		//button bg9_y
		else if (transform.name == "bg9_y" && (score.b_rock == false)) {
			StartCoroutine (bg_kounyu (score.bg_nedan9, 9));
		}

		//button kura1_yn
		else if (transform.name == "kura1_yn") {
			StartCoroutine (kurage_kounyu2 (score.k_01nprice, 1));
		}
		//button kura2_yn
		else if (transform.name == "kura2_yn") {
			StartCoroutine (kurage_kounyu2 (score.k_02nprice, 2));
		}
		//button kura3_yn
		else if (transform.name == "kura3_yn") {
			StartCoroutine (kurage_kounyu2 (score.k_03nprice, 3));
		}
		//button kura4_yn
		else if (transform.name == "kura4_yn") {
			StartCoroutine (kurage_kounyu2 (score.k_04nprice, 4));
		}
		//button kura5_yn
		else if (transform.name == "kura5_yn") {
			StartCoroutine (kurage_kounyu2 (score.k_05nprice, 5));
		}
		//button kura6_yn
		else if (transform.name == "kura6_yn") {
			StartCoroutine (kurage_kounyu2 (score.k_06nprice, 6));
		}
		//button kura7_yn
		else if (transform.name == "kura7_yn") {
			StartCoroutine (kurage_kounyu2 (score.k_07nprice, 7));
		}
		//button kura8_yn
		else if (transform.name == "kura8_yn") {
			StartCoroutine (kurage_kounyu2 (score.k_08nprice, 8));
		}


		//button ok_name
		else if (transform.name == "ok_name") {
			open_s ();
			StartCoroutine (open_close (k_o_pane, kura_kounyu));
		}
		//button ok_name2
		else if (transform.name == "ok_name2") {
			score.b_rock2 = false;
			name_keisan2 ();
		}
		//button kura_name_y
		else if (transform.name == "kura_name_y") {
			open_s ();
			StartCoroutine (open_close (k_o_pane, name_in));
		}
		//button kura_name_n
		else if (transform.name == "kura_name_n") {
			open_s ();
			StartCoroutine (open_close (k_o_pane, kura_kounyu));
		}

		//button bg
		else if (transform.name == "main_bg" && (score.tutorial == 100)) {
			score.faze = 0;
			open_s ();
			score.b_rock = false;
			print ("shop_bg");
			FadeManager.Instance.LoadLevel ("shop_bg",0.3f);
		}
		//button kurage_i
		else if (transform.name == "kurage_i" && (score.tutorial == 100) && (score.b_rock2 == false)) {
			score.b_rock = true;
			open_s ();
			StartCoroutine (open_close (config, kurage_dashi));
		}
		//button nakama
		else if (transform.name == "nakama" && (score.tutorial == 100) && (score.b_rock2 == false)) {
			score.b_rock = true;
			open_s ();
			StartCoroutine (open_close (config, kurage_dashi));
		}
		//button bg_i
		else if (transform.name == "bg_i" && (score.tutorial == 100) && (score.b_rock2 == false)) {
			score.b_rock = true;
			open_s ();
			StartCoroutine (open_close (config, kurage_dashi));
		}
		//button ongaku
		else if (transform.name == "ongaku" && (score.tutorial == 100) && (score.b_rock2 == false)) {
			score.b_rock = true;
			open_s ();
			StartCoroutine (open_close (config, kurage_dashi));
		}
		//button kurage_dashi
		else if (transform.name == "k_modo") {
			StartCoroutine (open_close (kurage_dashi, config));
		}
		//button k_control
		else if (transform.name == "k_1" || transform.name == "k_2" || transform.name == "k_3"
			|| transform.name == "k_4" || transform.name == "k_5" || transform.name == "k_6"
			|| transform.name == "k_7" || transform.name == "k_8" || transform.name == "k_9"
			|| transform.name == "k_10") {
			open_s ();
			score.k_syurui = int.Parse (transform.name.Substring (2));
			f_name_s.name_c ();
			StartCoroutine (open_close (k_o_pane, k1_panel));
		}

		//button bg1
		else if (transform.name == "kbg_1") {
			bg_change (0);
		}

		//button bg2
		else if (transform.name == "kbg_2") {
			bg_change (1);
		}
		//button bg3
		else if (transform.name == "kbg_3") {
			bg_change (2);
		}

		//button bg4
		else if (transform.name == "kbg_4") {
			bg_change (3);
		}
		//button bg5
		else if (transform.name == "kbg_5") {
			bg_change (4);
		}

		//button bg6
		else if (transform.name == "kbg_6") {
			bg_change (5);
		}
		//button bg7
		else if (transform.name == "kbg_7") {
			bg_change (6);
		}

		//button bg8
		else if (transform.name == "kbg_8") {
			bg_change (7);
		}
		//button bg9
		else if (transform.name == "kbg_9") {
			bg_change (8);
		}

		//button bg10
		else if (transform.name == "kbg_10") {
			bg_change (9);
		}

		//button sai_no
		else if (transform.name == "sai_no") {
			close_s ();
			score.b_rock = false;
			Animator anim = k_o_pane.GetComponent<Animator> ();
			anim.Play ("close");
			StartCoroutine (fal_k (k_o_pane, 0.5f, 0));
		}
		//button kura_g
		else if (transform.name == "kura_g") {
			score.koukoku = true;
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.jellyfish");
		}
		//button review_ganso
		else if (transform.name == "ganso") {
			score.koukoku = true;
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.babaa");
		}
		//button review_babamusou
		else if (transform.name == "musou") {
			score.koukoku = true;
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.babamusou");
		}
		//button review_suimusou
		else if (transform.name == "s_musou") {
			score.koukoku = true;
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.homecooking&hl=ja");
		}
		//button review_neko
		else if (transform.name == "neko") {
			open_s ();
			score.koukoku = true;
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.catn");
		}
		//button review_kin
		else if (transform.name == "r_kin") {
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.goldc");
		}
		//button review_kingyo
		else if (transform.name == "kingyo") {
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.goldfish");
		}
		//button review
		else if (transform.name == "review"  && (score.b_rock == false)) {
			open_s ();
			score.koukoku = true;
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.goldc");
		}

		//button o_games
		else if (transform.name == "o_games" && (score.b_rock == false)) {
			open_s ();
			score.tap_action = true;
			score.koukoku = true;
			score.applovin_kaisu = 0;
			AppLovin.ShowInterstitial ();
		}
		//button retray
		else if (transform.name == "retray" && (score.b_rock == false) && (score.b_rock2 == false) && (retray_f == false) || (transform.name == "retray")  && (score.tutorial == 1) && (score.b_rock2 == false) && (retray_f == false) || (transform.name == "retray")  && (score.tutorial == 100) && (score.b_rock2 == false) && (retray_f == false)) {
			open_s ();
			retray_f = true;
			score.b_rock = false;
			score.faze = 0;
			FadeManager.Instance.LoadLevel ("sukui",0.3f);
		}
		//button ranking
		else if (transform.name == "ranking" && (score.n_f == 0) && (score.tutorial == 100) && (score.b_rock2 == false)) {
			score.b_rock = false;
			open_s ();
			score.faze = 1;
			score.retun_t = 0;
			if (score.name_f == 0) {
				score.n_f = 1;
				rank_w.SetActive (true);
			} else {
				kousin ();
			}
		}

		else if (transform.name == "ranking2" && (score.n_f == 0) && (score.tutorial == 100)) {
			open_s ();
			score.b_rock = false;
			score.faze = 1;
			score.retun_t = 1;
			if (score.name_f == 0) {
				score.n_f = 1;
				rank_w.SetActive (true);
			} else {
				kousin ();
			}
		}
		//button n_botton
		else if (transform.name == "n_botton" && (score.n_f == 0)) {
			score.n_f = 1;
			rank_w.SetActive (true);
		}
		//button ok_play
		else if (transform.name == "ok_play") {
			score.n_f = 0;
			open_s ();
			Animator anim = rank_w.GetComponent<Animator> ();
			anim.Play ("close");
			Invoke ("kesu", 1.0f);
		}

	}
	void kesu () {
		rank_w.SetActive (false);
	}
	/// <summary>
	/// Asks the backend for every "Score" object, sorted by score from high to low. The lambda runs
	/// later, when the query completes, and does nothing on error. For each entry whose name equals
	/// the stored player name, it writes score.b_score into the entry, saves it asynchronously and
	/// loads the ranking scene.
	/// </summary>
	public void kousin () {
		NCMB.NCMBQuery<NCMB.NCMBObject> query = new NCMB.NCMBQuery<NCMB.NCMBObject> ("Score");
		query.OrderByDescending("score");
		// This value from PlayerPrefs is what the callback compares against each entry's "name"
		// field.
		score.name = PlayerPrefs.GetString ("name");
		query.FindAsync ((List<NCMB.NCMBObject> objList ,NCMB.NCMBException e) => {
			if (e != null) {
				//エラー時
			} else {
				List<string> names = new List<string>();
				List<int> scores = new List<int>();
				for (int i = 0; i < objList.Count; i++) {
					string name_i = Convert.ToString(objList [i] ["name"]);
					int score_i = Convert.ToInt32 (objList [i] ["score"]);
					names.Add(name_i);
					scores.Add(score_i);
					jyuni = jyuni + 1;

					// The comparison is exact string equality; every matching entry is updated and
					// triggers its own LoadLevel call.
					if (name_i == score.name) {
						objList [i] ["score"] = score.b_score;
						objList [i].SaveAsync ();
						FadeManager.Instance.LoadLevel ("ranking",0.3f);
					}
				}
			}
		});
		jyuni = 0;
	}
	/// <summary>
	/// Finds the first active object with the given name and destroys it.
	/// </summary>
	void naiyou (string name) {
		GameObject gObj = GameObject.Find (name);
		Destroy (gObj);
	}
	void kesu_all_keisan (int susou_b) {
		int susou_i = susou_b + 2;

	}
	/// <summary>
	/// Saves the chosen index as "sui1_bg", then calls score.kurage_col_e and haichi.h_haichi so
	/// the scene follows the new value. Finally it releases b_rock and closes k_o_pane.
	/// </summary>
	void bg_change (int bgn) {
		open_s ();
		score.sui1_bg = bgn;
		PlayerPrefs.SetInt ("sui1_bg", bgn);
		score.kurage_col_e ();
		score.b_rock = false;
		haichi.h_haichi ();
		Animator anim = k_o_pane.GetComponent<Animator> ();
		anim.Play ("close");
		StartCoroutine (fal_k (k_o_pane, 0.5f, 0));
	}

	/// <summary>
	/// The loop runs i from 0 to kazu inclusive and writes only when i equals syoji, so it stores
	/// under k_n + syoji when 0 &lt;= syoji &lt;= kazu and writes nothing otherwise. For example,
	/// ("k", 3, 2) writes key "k2".
	/// </summary>
	void name_keisan (string k_n, int kazu, int syoji) {
		for (int i = 0; i <= kazu; i++) {
			if (syoji == i) {
				PlayerPrefs.SetString (k_n + i.ToString (), UIInput.label.text);

			}
		}
	}

	/// <summary>
	/// The text is saved under the fixed key "k_name1_1" before k_name.name_henkou runs.
	/// </summary>
	void name_keisan2 () {
		PlayerPrefs.SetString ("k_name1_1", UIInput.label.text);
		k_name.name_henkou ();
		Animator anim = k_o_pane.GetComponent<Animator> ();
		anim.Play ("close");
		StartCoroutine (fal_k (k_o_pane, 0.5f, 0));
	}

	/// <summary>
	/// All work happens before the single yield, so the coroutine completes in its first step.
	/// Points below the price show kura_tarinai and change nothing. Otherwise, with score_point 500
	/// and price 300, 200 is saved and bgN becomes 1; an equal price is accepted because the test
	/// is &lt;. A syurui outside 1 to 9 deducts nothing but still plays the sound and shows
	/// kura_kounyu.
	/// </summary>
	IEnumerator bg_kounyu (int price, int syurui) {
		if (score.score_point < price) {
			StartCoroutine (open_close (k_o_pane, kura_tarinai));
		} else {
			if (syurui == 1) {
				score.score_point = score.score_point - price;
				PlayerPrefs.SetInt ("score_point", score.score_point);
				score.bg1 = 1;
				PlayerPrefs.SetInt ("bg1", 1);
			} else if (syurui == 2) {
				score.score_point = score.score_point - price;
				PlayerPrefs.SetInt ("score_point", score.score_point);
				score.bg2 = 1;
				PlayerPrefs.SetInt ("bg2", 1);
			} else if (syurui == 3) {
				score.score_point = score.score_point - price;
				PlayerPrefs.SetInt ("score_point", score.score_point);
				score.bg3 = 1;
				PlayerPrefs.SetInt ("bg3", 1);
			} else if (syurui == 4) {
				score.score_point = score.score_point - price;
				PlayerPrefs.SetInt ("score_point", score.score_point);
				score.bg4 = 1;
				PlayerPrefs.SetInt ("bg4", 1);
			} else if (syurui == 5) {
				score.score_point = score.score_point - price;
				PlayerPrefs.SetInt ("score_point", score.score_point);
				score.bg5 = 1;
				PlayerPrefs.SetInt ("bg5", 1);
			} else if (syurui == 6) {
				score.score_point = score.score_point - price;
				PlayerPrefs.SetInt ("score_point", score.score_point);
				score.bg6 = 1;
				PlayerPrefs.SetInt ("bg6", 1);
			} else if (syurui == 7) {
				score.score_point = score.score_point - price;
				PlayerPrefs.SetInt ("score_point", score.score_point);
				score.bg7 = 1;
				PlayerPrefs.SetInt ("bg7", 1);
			} else if (syurui == 8) {
				score.score_point = score.score_point - price;
				PlayerPrefs.SetInt ("score_point", score.score_point);
				score.bg8 = 1;
				PlayerPrefs.SetInt ("bg8", 1);
			} else if (syurui == 9) {
				score.score_point = score.score_point - price;
				PlayerPrefs.SetInt ("score_point", score.score_point);
				score.bg9 = 1;
				PlayerPrefs.SetInt ("bg9", 1);
			}
			open_s ();
			// The refresh runs bg_kakunin on the push_ui attached to k_o_pane2, which checks that
			// object's own name, not this button's.
			push_ui push_ui = k_o_pane2.GetComponent<push_ui> ();
			push_ui.bg_kakunin ();
			StartCoroutine (open_close (k_o_pane, kura_kounyu));
		}
		yield return 0;
	}

	/// <summary>
	/// For a button named bgkou_N, an owned flag of 1 shows the sold tag and sets kou, while 0
	/// shows the price tag. Other flag values leave the tags unchanged, other names do nothing, and
	/// kou is never set back to false here.
	/// </summary>
	public void bg_kakunin () {
		if (transform.name == "bgkou_1" && score.bg1 == 1) {
			PriceTag.SetActive (false);
			PriceSoldTag.SetActive (true);
			kou = true;
		} else if (transform.name == "bgkou_1" && score.bg1 == 0) {
			PriceTag.SetActive (true);
			PriceSoldTag.SetActive (false);
		}

		if (transform.name == "bgkou_2" && score.bg2 == 1) {
			PriceTag.SetActive (false);
			PriceSoldTag.SetActive (true);
			kou = true;
		} else if (transform.name == "bgkou_2" && score.bg2 == 0) {
			PriceTag.SetActive (true);
			PriceSoldTag.SetActive (false);
		}

		if (transform.name == "bgkou_3" && score.bg3 == 1) {
			PriceTag.SetActive (false);
			PriceSoldTag.SetActive (true);
			kou = true;
		} else if (transform.name == "bgkou_3" && score.bg3 == 0) {
			PriceTag.SetActive (true);
			PriceSoldTag.SetActive (false);
		}

		if (transform.name == "bgkou_4" && score.bg4 == 1) {
			PriceTag.SetActive (false);
			PriceSoldTag.SetActive (true);
			kou = true;
		} else if (transform.name == "bgkou_4" && score.bg4 == 0) {
			PriceTag.SetActive (true);
			PriceSoldTag.SetActive (false);
		}

		if (transform.name == "bgkou_5" && score.bg5 == 1) {
			PriceTag.SetActive (false);
			PriceSoldTag.SetActive (true);
			kou = true;
		} else if (transform.name == "bgkou_5" && score.bg5 == 0) {
			PriceTag.SetActive (true);
			PriceSoldTag.SetActive (false);
		}

		if (transform.name == "bgkou_6" && score.bg6 == 1) {
			PriceTag.SetActive (false);
			PriceSoldTag.SetActive (true);
			kou = true;
		} else if (transform.name == "bgkou_6" && score.bg6 == 0) {
			PriceTag.SetActive (true);
			PriceSoldTag.SetActive (false);
		}

		if (transform.name == "bgkou_7" && score.bg7 == 1) {
			PriceTag.SetActive (false);
			PriceSoldTag.SetActive (true);
			kou = true;
		} else if (transform.name == "bgkou_7" && score.bg7 == 0) {
			PriceTag.SetActive (true);
			PriceSoldTag.SetActive (false);
		}

		if (transform.name == "bgkou_8" && score.bg8 == 1) {
			PriceTag.SetActive (false);
			PriceSoldTag.SetActive (true);
			kou = true;
		} else if (transform.name == "bgkou_8" && score.bg8 == 0) {
			PriceTag.SetActive (true);
			PriceSoldTag.SetActive (false);
		}

		if (transform.name == "bgkou_9" && score.bg9 == 1) {
			PriceTag.SetActive (false);
			PriceSoldTag.SetActive (true);
			kou = true;
		} else if (transform.name == "bgkou_9" && score.bg9 == 0) {
			PriceTag.SetActive (true);
			PriceSoldTag.SetActive (false);
		}
	}

	IEnumerator kurage_kounyu (int price, int syurui) {
		yield return 0;
	}
	/// <summary>
	/// The price check uses &lt;, so an equal balance is enough. The price is deducted and saved
	/// before the switch on syurui, for any syurui. Each of 1 to 8 sets and saves kurageN_1_pn as 1
	/// and calls sumi.n_meirei. Both outcomes swap k_o_pane for a result panel.
	/// </summary>
	IEnumerator kurage_kounyu2 (int price, int syurui) {
		if (score.score_point < price) {
			close_s ();
			StartCoroutine (open_close (k_o_pane, kura_tarinai));
		} else {
			score.score_point = score.score_point - price;
			PlayerPrefs.SetInt ("score_point", score.score_point);
			if (syurui == 1) {
				score.kurage1_1_pn = 1;
				PlayerPrefs.SetInt ("kurage1_1_pn", 1);
				sumi.n_meirei ();
			} else if (syurui == 2) {
				score.kurage2_1_pn = 1;
				PlayerPrefs.SetInt ("kurage2_1_pn", 1);
				sumi.n_meirei ();
			} else if (syurui == 3) {
				score.kurage3_1_pn = 1;
				PlayerPrefs.SetInt ("kurage3_1_pn", 1);
				sumi.n_meirei ();
			} else if (syurui == 4) {
				score.kurage4_1_pn = 1;
				PlayerPrefs.SetInt ("kurage4_1_pn", 1);
				sumi.n_meirei ();
			} else if (syurui == 5) {
				score.kurage5_1_pn = 1;
				PlayerPrefs.SetInt ("kurage5_1_pn", 1);
				sumi.n_meirei ();
			} else if (syurui == 6) {
				score.kurage6_1_pn = 1;
				PlayerPrefs.SetInt ("kurage6_1_pn", 1);
				sumi.n_meirei ();
			} else if (syurui == 7) {
				score.kurage7_1_pn = 1;
				PlayerPrefs.SetInt ("kurage7_1_pn", 1);
				sumi.n_meirei ();
			} else if (syurui == 8) {
				score.kurage8_1_pn = 1;
				PlayerPrefs.SetInt ("kurage8_1_pn", 1);
				sumi.n_meirei ();
			}
			open_s ();
			StartCoroutine (open_close (k_o_pane, kura_kounyu));
		}
		yield return 0;
	}

	/// <summary>
	/// Both delays start at once: s_pane appears after 0.3 s and e_pane disappears after 0.4 s, so
	/// the new panel shows briefly before the old one finishes closing.
	/// </summary>
	IEnumerator open_close (GameObject e_pane, GameObject s_pane) {
		Animator anim = e_pane.GetComponent<Animator> ();
		anim.Play ("close");
		StartCoroutine (fal_k (e_pane, 0.4f, 0));
		StartCoroutine (fal_k (s_pane, 0.3f, 1));
		yield return 0;
	}
	/// <summary>
	/// After waiting time seconds of scaled game time, bo 0 deactivates fal and any other value
	/// activates it. Only on activation, an object named "kurage_dashi2" also gets
	/// KurageDisplay.g_use2 called.
	/// </summary>
	IEnumerator fal_k(GameObject fal,float time,int bo){
		yield return new WaitForSeconds (time);
		if (bo == 0) {
			fal.SetActive (false);
		} else {
			fal.SetActive (true);
			if (fal.name == "kurage_dashi2") {
				KurageDisplay k_k_hyouji = fal.GetComponent<KurageDisplay> ();
				k_k_hyouji.g_use2 ();
			}
		}
	}
	void push_off1 () {
		c_push1.SetActive (false);
	}
	void push_off2 () {
		c_push2.SetActive (false);
	}
}
