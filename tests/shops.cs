/*
 * Tests for the jellyfish and background shops. A purchase spends score_point, is saved to
 * PlayerPrefs and shows at once, while an item that costs more than the player has brings up
 * kura_tarinai and changes nothing. The shop tutorial panels are checked as well.
 */
using UnityEngine;
using Xunit;

public class shops : play {
	[Fact]
	public void a_jellyfish_is_bought_only_with_enough_points_and_shows_at_once () {
		start ("shop_kurage", "tutorial=100 score_point=600");
		run ("wait 0.1");
		Assert.Equal (("500", "1000"), (text ("kakaku1n"), text ("kakaku3n")));
		run ("click kura3n", "click kura3_yn", "wait 0.5");
		Assert.True (shown ("kura_tarinai"));
		// 600 points fall short of the 1000 for the third jellyfish, so nothing is spent or
		// counted.
		Assert.Equal ((600, 0), (score.score_point, score.kurage3_1_pn));
		run ("click kura_tarinai/ok_poi", "wait 0.6", "click kura1n", "click kura1_yn", "wait 0.5");
		// The first jellyfish costs 500, leaving 100. It is counted and saved, and its buy buttons
		// are hidden.
		Assert.Equal ((100, 1, 1), (score.score_point, score.kurage1_1_pn, PlayerPrefs.GetInt ("kurage1_1_pn")));
		Assert.True (shown ("kurage1") && !shown ("kurage1Alt") && shown ("kura_kounyu"));
		Assert.False (shown ("kura1") || shown ("kura1n"));
	}

	[Fact]
	public void a_background_is_bought_and_tagged_sold () {
		start ("shop_bg", "tutorial=100 score_point=600 bg1=1");
		run ("wait 0.1");
		// bg1=1 marks the first background as sold, with no price shown.
		Assert.True (shown ("bgkou_1/sold") && !shown ("bgkou_1/price"));
		Assert.Equal ("500", text ("kakaku_bg2"));
		run ("click bgkou_3", "click bg3_y", "wait 0.5");
		Assert.True (shown ("kura_tarinai"));
		run ("click kura_tarinai/retun3", "wait 0.6", "click bgkou_2", "click bg2_y", "wait 0.5");
		Assert.Equal ((100, 1, 1), (score.score_point, score.bg2, PlayerPrefs.GetInt ("bg2")));
		Assert.True (shown ("bgkou_2/sold") && !shown ("bgkou_2/price") && shown ("kura_kounyu"));
		run ("click kura_kounyu/retun3", "wait 0.6", "click bgkou_2");
		// Clicking a background that is already owned does not open its purchase window bg_k2.
		Assert.False (shown ("bg_k2"));
	}

	[Fact]
	public void the_shop_tutorial_panels_open_and_close () {
		// With tutorial at 4, clicking kura1 shows tuto5, and kura_n hides it.
		start ("shop_kurage", "tutorial=4");
		run ("wait 0.1", "click kura1");
		Assert.True (shown ("tuto5"));
		run ("click kura_n");
		Assert.False (shown ("tuto5"));
		score.tutorial = 5;
		// With tutorial set to 5 directly, retun_kou moves it to 6 and shows tuto6.
		run ("click retun_kou");
		Assert.Equal (6, score.tutorial);
		Assert.True (shown ("tuto6"));
	}
}
