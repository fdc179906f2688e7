/*
 * Plays the aquarium scene, load, through the play harness. Each test starts it with saved
 * PlayerPrefs values, drives it with waits, clicks, taps and typing, and checks the shown objects,
 * the score object's fields, label texts and saved values. Start times moved into the past with
 * ago make the game see that much time gone, and asserts after restart show what was kept in the
 * saved values.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class aquarium : play {
	[Fact]
	public void opens_with_the_grown_pet_its_companions_and_background () {
		// Fifty hours past g_startDateTime is more than the 24 hours that still leave the young
		// form in the growth test, so the pet opens as arowana_alt; tomo2=2 brings two companions,
		// and sui1_bg=3 brings the bg4 background.
		start ("load", "tutorial=100 kurage2_1_pn=2 tomo2=2 sui1_bg=3 g_startDateTime=" + ago (TimeSpan.FromHours (50)));
		run ("wait 1.5");
		Assert.True (shown ("arowana_alt(Clone)"));
		Assert.Equal (2, tagged ("tomo2").Length);
		Assert.True (shown ("bg4(Clone)"));
	}

	[Fact]
	public void tapping_the_pet_gives_a_heart_and_points_and_it_swims_to_the_touch () {
		start ("load");
		run ("wait 1");
		GameObject pet = find ("arowana(Clone)");
		Vector3 touched = pet.transform.position;
		at ("tap", touched);
		Assert.True (shown ("hart_eff(Clone)"));
		// One tap on the pet scores 10 and floats a +10 text.
		Assert.Equal (10, score.score_point);
		Assert.Equal ("+10", get<TextMesh> ("score_text(Clone)").text);
		run ("wait 2");
		Assert.True (pet.transform.position.z < touched.z - 0.3f);
	}

	[Fact]
	public void tapping_needs_the_press_on_the_tank_and_no_open_menu () {
		start ("load");
		// With ConMenu open after the config click, a tap on the pet scores nothing.
		run ("wait 1", "click config", "wait 1");
		at ("tap", find ("arowana(Clone)").transform.position);
		Assert.Equal (0, score.score_point);
	}

	[Fact]
	public void the_pet_eats_a_bait_and_the_stock_stays_after_a_restart () {
		start ("load", "tutorial=100 red_s=3 manpuku_dosu=50");
		run ("wait 1", "click config", "wait 1", "click bust", "wait 1");
		Assert.True (shown ("BaitUi") && shown ("w_red") && !shown ("w_blue"));
		run ("click w_red");
		Assert.True (shown ("red(Clone)"));
		// Eating the red bait adds 25 to fullness (50 to 75), scores 10, and takes one from the
		// red stock of 3, leaving 2.
		Assert.True (until (() => score.manpuku_dosu == 75, 30));
		Assert.Equal ((100, 95, 95), (score.rf, score.gf, score.bf));
		Assert.Equal (10, score.score_point);
		Assert.Equal ("2", text ("red_s"));
		// The stock of 2 and fullness of 75 read after restart show that both were saved.
		restart ("load");
		run ("wait 1", "click config", "wait 1", "click bust", "wait 1");
		Assert.Equal ("2", text ("red_s"));
		Assert.Equal (75, score.manpuku_dosu);
	}

	[Fact]
	public void a_pet_left_hungry_dies_at_ten_and_hukatu_brings_a_full_young_one () {
		// Fullness falls by one every 15 minutes from 100. After 89*15+1 minutes it is 11 and the
		// pet is alive (shibou 0); after 90*15+1 minutes it is 10 and the pet is dead (shibou 2).
		start ("load", "tutorial=100 t_timer_on_m=1 m_startDateTime=" + ago (TimeSpan.FromMinutes (89 * 15 + 1)));
		run ("wait 1");
		Assert.Equal (11, score.manpuku_dosu);
		Assert.Equal (0, find ("arowana(Clone)").GetComponent<CreatureAi> ().shibou);
		start ("load", "tutorial=100 t_timer_on_m=1 m_startDateTime=" + ago (TimeSpan.FromMinutes (90 * 15 + 1)));
		run ("wait 1");
		Assert.Equal ("10", text ("manpuku"));
		Assert.Equal (2, find ("arowana(Clone)").GetComponent<CreatureAi> ().shibou);
		// hukatu revives the pet: fullness returns to 100, a single Player-tagged pet is alive,
		// and m_startDateTime is saved as the current time.
		run ("click config", "wait 1", "click hukatu", "wait 1");
		Assert.Equal (100, score.manpuku_dosu);
		Assert.Single (tagged ("Player"));
		Assert.Equal (0, tagged ("Player")[0].GetComponent<CreatureAi> ().shibou);
		Assert.True (new DateTime (long.Parse (PlayerPrefs.GetString ("m_startDateTime"))) > DateTime.Now.AddMinutes (-1));
		// a pet that starved to 0 while away is dead when the tank opens, and a tap gives nothing
		start ("load", "tutorial=100 manpuku_dosu=0 t_timer_on_m=1 m_startDateTime=" + ago (TimeSpan.Zero));
		run ("wait 1");
		Assert.Equal (2, find ("arowana(Clone)").GetComponent<CreatureAi> ().shibou);
		at ("tap", find ("arowana(Clone)").transform.position);
		Assert.Equal (0, score.score_point);
	}

	[Fact]
	public void the_pet_grows_and_changes_form_past_chigyo () {
		start ("load", "tutorial=100 g_startDateTime=" + ago (TimeSpan.FromHours (24)));
		run ("wait 1");
		GameObject young = find ("arowana(Clone)");
		// At 24 hours the young form has scale 1.35; forcing chigyo to 20 destroys it within 0.1 s
		// and brings the alt form at scale 1.7, saved as henka 1.
		Assert.Equal (1.35f, young.transform.localScale.x, 2);
		score.chigyo = 20;
		run ("wait 0.1");
		Assert.True (young == null);
		Assert.Equal (1.7f, find ("arowana_alt(Clone)").transform.localScale.x, 2);
		Assert.Equal (1, PlayerPrefs.GetInt ("henka"));
	}

	[Fact]
	public void the_config_menu_opens_its_hint_and_the_viewing_mode () {
		start ("load");
		run ("wait 1", "click config", "wait 0.1");
		Assert.True (shown ("ConMenu"));
		run ("click hint", "wait 1");
		Assert.True (shown ("hint_panel") && !shown ("ConMenu"));
		run ("click hint_panel/retun", "wait 1", "click config", "wait 1", "click kansyou", "wait 1");
		Assert.True (!shown ("ui_top") && !shown ("ConMenu") && shown ("cap"));
		run ("click cap");
		Assert.False (shown ("cap"));
	}

	[Fact]
	public void a_background_is_saved_shown_and_recolours_labels_and_jellyfish_once () {
		start ("load", "tutorial=100 kurage1_1_pn=2 tomo1=1");
		run ("wait 1.5", "click config", "wait 1", "click bg_i", "wait 1", "click kbg_3", "wait 0.1");
		// Button kbg_3 saves 2 and shows bg3, so the saved value is one below the background's
		// number, as sui1_bg=3 gave bg4 in the first test.
		Assert.Equal (2, PlayerPrefs.GetInt ("sui1_bg"));
		run ("wait 0.1");
		Assert.True (shown ("bg3(Clone)") && !shown ("bg1(Clone)"));
		Assert.Equal (get<ui_col> ("ui_col").bg_col[2], get<UILabel> ("manpuku").color);
		Animator jellyfish = tagged ("tomo1")[0].GetComponent<Animator> ();
		// The jellyfish is put in kura_c3 just once: after playing swim it is still in swim three
		// seconds later, so the colour is not reapplied every frame.
		Assert.Equal ("kura_c3", jellyfish.state);
		jellyfish.Play ("swim");
		run ("wait 3");
		Assert.Equal ("swim", jellyfish.state);
	}

	[Fact]
	public void companions_go_in_and_out_up_to_their_limits () {
		start ("load", "tutorial=100 kurage5_1_pn=1 kurage6_1_pn=1");
		run ("wait 1", "click config", "wait 1", "click nakama", "wait 1", "click k_5", "wait 1");
		// Each fifth-kind companion adds 4 to suisou_s, so two make 8, and the third press leaves
		// both counts unchanged.
		run ("click k_5np", "click k_5np", "click k_5np", "wait 0.1");
		Assert.Equal ((2, 8, "2", "8"), (score.tomo5, score.suisou_s, text ("shiiku5"), text ("suisou_l")));
		Assert.Equal (2, tagged ("tomo5").Length);
		run ("click k_5nm", "wait 0.1");
		Assert.Equal ((1, 4, "1"), (score.tomo5, score.suisou_s, text ("shiiku5")));
		Assert.Single (tagged ("tomo5"));
		run ("click k_5np", "click k_retun2", "wait 1", "click k_6", "wait 1", "click k_6np");
		// With the tank at 8, a sixth-kind companion no longer fits: the ipai panel shows and
		// tomo6 stays 0.
		Assert.True (shown ("ipai") && score.b_rock2);
		Assert.Equal (0, score.tomo6);
		// all_modoshi takes every companion out of the tank, while the owned count kurage5_1_pn
		// stays 1 in score and in PlayerPrefs.
		run ("click ipai", "wait 1", "click k_retun2", "wait 1", "click all_modoshi", "wait 0.1");
		Assert.Equal ((0, 0, "0"), (score.tomo5, score.suisou_s, text ("shiiku5")));
		Assert.Empty (tagged ("tomo5"));
		Assert.Equal ((1, 1), (score.kurage5_1_pn, PlayerPrefs.GetInt ("kurage5_1_pn")));
	}

	[Fact]
	public void the_pet_name_is_saved_and_shown () {
		start ("load", "tutorial=100 k_name1_1=Kura");
		run ("wait 1", "click kura_name_b", "wait 1", "click kura_name_y", "wait 1");
		// The name input opens with the saved name; the typed Pochi is shown after ok and is still
		// shown after restart.
		Assert.Equal ("Kura", get<UIInput> ("name_input").label.text);
		run ("type name_input Pochi", "click name_in/ok_name2", "wait 1");
		Assert.Equal ("Pochi", text ("k_name"));
		restart ("load");
		Assert.Equal ("Pochi", text ("k_name"));
	}

	[Fact]
	public void a_species_is_named_in_the_system_language () {
		start ("load", "tutorial=100 kurage5_1_pn=1");
		run ("wait 1", "click config", "wait 1", "click nakama", "wait 1", "click k_5", "wait 1");
		Assert.Equal ("ranchu", get<UIInput> ("f_name").label.text);
		// With LANG set to Japanese, the species name comes out in Japanese; LANG is cleared in
		// finally so that later tests get the default, which gives ranchu.
		Environment.SetEnvironmentVariable ("LANG", "ja_JP.UTF-8");
		try { run ("click k_retun2", "wait 1", "click k_5", "wait 1"); }
		finally { Environment.SetEnvironmentVariable ("LANG", null); }
		Assert.Equal ("ランチュウ", get<UIInput> ("f_name").label.text);
	}

	[Fact]
	public void the_bait_wait_runs_down_resumes_after_a_restart_and_ends () {
		start ("load");
		run ("wait 1", "click BaitObject", "wait 0.1");
		Assert.True (shown ("timmer") && !shown ("BaitObject") && !shown ("timmer_off"));
		// The bait wait runs 30 seconds: just after the click the count shows 29 and the gauge is
		// slightly below full.
		Assert.Equal ("29", text ("count"));
		Assert.InRange (get<UISprite> ("gage").fillAmount, 0.9f, 0.99999f);
		// Moving b_startDateTime 20 seconds back before the restart makes the count resume at 9,
		// so the wait is timed from the saved start and not from the scene load.
		PlayerPrefs.SetString ("b_startDateTime", ago (TimeSpan.FromSeconds (20)));
		restart ("load");
		run ("wait 0.1");
		Assert.Equal ("9", text ("count"));
		// Setting def_t to 20 ends the wait: the timer hides, the bait button and timmer_off
		// return, and t_timer_on is saved as 0.
		score.def_t = 20;
		run ("wait 0.1");
		Assert.True (!shown ("timmer") && shown ("BaitObject") && shown ("timmer_off"));
		Assert.Equal (0, PlayerPrefs.GetInt ("t_timer_on"));
	}

	[Fact]
	public void the_fullness_label_follows_the_fullness () {
		start ("load", "tutorial=100 manpuku_dosu=64");
		run ("wait 0.1");
		Assert.Equal ("64", text ("manpuku"));
	}
}
