/*
 * Tests the title and the moves between scenes through the play harness. It covers a returning
 * player's PlayerPrefs loaded into the score object, the buttons that switch scenes, the links and
 * ads as seen in the console output, the title's animations, and a new player's tutorial run to
 * its saved end.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class game : play {
	[Fact]
	public void a_returning_player_gets_the_saved_game_back () {
		start ("title", "tutorial=100 score_point=321 b_score=8 bg4=1 kurage2_1_pn=2 tomo2=1 suisou_s=2 sui1_bg=3 red_s=4 why_s=2 rf=80 gf=90 bf=70 name=taro name_f=1 k_name1_1=Kura henka=1");
		var s = score;
		// Each saved key lands in the score field of the same name; manpuku_dosu, which is not
		// saved, starts at 100.
		Assert.Equal ((321, 8, 1, 2, 1, 2, 3), (s.score_point, s.b_score, s.bg4, s.kurage2_1_pn, s.tomo2, s.suisou_s, s.sui1_bg));
		Assert.Equal ((4, 2, 80, 90, 70, 100), (s.red_s, s.why_s, s.rf, s.gf, s.bf, s.manpuku_dosu));
		Assert.Equal (("taro", 1, "Kura", 1, 100), (s.name, s.name_f, s.k_name1_1, s.henka, s.tutorial));
		Assert.Equal ("score", s.gameObject.name);
	}

	[Fact]
	public void the_buttons_lead_from_scene_to_scene_unlocked () {
		start ("title");
		run ("click start", "wait 0.1");
		Assert.Equal ("load", Engine.scene);
		run ("click config");
		Assert.True (shown ("ConMenu"));
		// Read in pairs, a button to click and the scene it must lead to, so the loop steps by
		// two.
		string[] path = { "shop", "shop_main", "main_kura", "shop_kurage", "s_modori_bg", "load", "config", "load", "shop", "shop_main",
			"main_kura2", "shop_kurage2", "s_modori_bg", "load", "config", "load", "shop", "shop_main", "main_bg", "shop_bg", "s_modori_bg", "load",
			"config", "load", "retray", "sukui", "s_modori2", "load" };
		for (int i = 0; i < path.Length; i += 2) {
			run ("click " + path[i], "wait 1");
			Assert.Equal (path[i + 1], Engine.scene);
		}
		start ("result");
		run ("click retray", "wait 1");
		Assert.Equal ("sukui", Engine.scene);
		start ("title");
		run ("click start2", "wait 0.1");
		Assert.Equal ("load2", Engine.scene);
	}

	[Fact]
	public void links_and_ads_say_what_they_open () {
		start ("title");
		run ("click mirinix", "click privacy", "click o_games");
		start ("load");
		run ("wait 1", "click config", "wait 1", "click neko", "click more_game");
		start ("sukui");
		run ("wait 0.1");
		// The first five console lines, in click order, are the links opened and the ads shown;
		// opening sukui removes the banner, so bannerView is null.
		Assert.Equal (new[] { "open http://games.example", "open http://privacy.example/PrivacyPolicy.html",
			"ad: AppLovin interstitial", "open https://play.google.com/store/apps/details?id=com.example.catn", "ad: placement video" },
			console.ToString ().Split ('\n', StringSplitOptions.RemoveEmptyEntries).Take (5));
		Assert.Null (any ("score").GetComponent<GoogleMobileAdsDemoScript> ().bannerView);
	}

	[Fact]
	public void the_title_moves_dots_bubbles_sounds_and_its_jellyfish () {
		start ("title");
		Assert.True (shown ("Dot1"));
		run ("wait 0.5");
		// The dots change after half a second; clicking awa sets the bubbles' gravity to -1, and
		// it is back at 0.02 a second later.
		Assert.True (shown ("Dot2") && !shown ("Dot1"));
		run ("click awa");
		Assert.Equal (-1, get<ParticleSystem> ("awa").gravityModifier);
		run ("wait 1");
		Assert.Equal (0.02f, get<ParticleSystem> ("awa").gravityModifier);
		run ("wait 3");
		// The title jellyfish ends at y 10, and the sound object made by the review click is gone
		// after 0.6 s.
		Assert.Equal (10, any ("title_kurage").transform.position.y, 2);
		run ("click review");
		Assert.True (shown ("open_se(Clone)"));
		run ("wait 0.6");
		Assert.False (shown ("open_se(Clone)"));
	}

	[Fact]
	public void a_new_player_goes_through_the_tutorial_once () {
		// An empty prefs string makes a new player, whose tutorial goes through steps 1, 2, 4, 5
		// and 6 and then saves 100, so after restart tuto1 no longer shows.
		start ("title", "");
		run ("click start", "wait 1", "click tuto1", "wait 0.1");
		Assert.Equal (1, score.tutorial);
		Assert.True (shown ("tuto2"));
		run ("click config", "wait 1", "click retray", "wait 1");
		Assert.True (shown ("tuto4") && poi.rock_poi);
		run ("click tuto4");
		Assert.Equal (2, score.tutorial);
		// Seven taps with at_xz, each on the first koaka, kaeru or ebi found, move the tutorial to
		// step 4.
		for (int i = 0; i < 7; i++) {
			at_xz ("tap", tagged ("koaka").Concat (tagged ("kaeru")).Concat (tagged ("ebi")).First ().transform.position);
		}
		run ("wait 0.1");
		Assert.Equal (4, score.tutorial);
		Assert.True (shown ("tuto6"));
		run ("click s_modori2", "wait 1");
		Assert.True (shown ("tuto8"));
		run ("click config", "wait 1", "click bust", "wait 1");
		Assert.True (shown ("tuto9"));
		run ("click w_red");
		Assert.Equal (5, score.tutorial);
		Assert.True (until (() => score.tutorial == 6, 30));
		Assert.True (shown ("tuto10"));
		run ("click tuto10");
		Assert.Equal (100, PlayerPrefs.GetInt ("tutorial"));
		restart ("load");
		run ("wait 1");
		Assert.False (shown ("tuto1"));
		Assert.Equal (100, score.tutorial);
	}
}
