/*
 * Tests for the scooping scene "sukui". They cover catching goldfish and carrying them to the
 * bowl, the multiplier table, sections that wear out and the result pattern each set of broken
 * sections shows, the ad offer after a worn-out poi, scaring fish, tapping creatures for bait,
 * creatures growing back over time, and the pause menu. Most tests steer the fish and the poi with
 * host commands, and some set CatchController fields directly or reach them by reflection.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class pool : play {
	[Fact]
	public void scooped_goldfish_carried_to_the_bowl_are_counted_with_a_combo_for_two () {
		start ("sukui");
		run ("wait 1");
		GameObject fish = scoop ();
		Assert.Equal (any ("poi").transform, fish.transform.parent);
		Assert.True (poi.DamagingR1 || poi.DamagingR2 || poi.DamagingL1 || poi.DamagingL2);
		to_bowl ();
		Assert.True (fish == null);
		// After the first fish, the count is 1, the multiplier 13 and the points 13.
		Assert.Equal (("1", "13", "13"), (text ("hiki"), text ("bairitu"), text ("point")));
		GameObject[] free = tagged ("kin").Where (k => k.transform.parent == null).ToArray ();
		// Moving every free fish to z 3.4 leaves only the two fish placed next within reach of the
		// poi, so the second scoop catches both of them.
		foreach (var k in free) k.transform.position = new Vector3 (k.transform.position.x, 0, 3.4f);
		free[0].transform.position = new Vector3 (0, 0, -2);
		free[1].transform.position = new Vector3 (0.5f, 0, -1.5f);
		scoop ();
		Assert.Equal (2, poi.ComboCount);
		to_bowl ();
		// The two-fish scoop raises the count from 1 to 3 and the points from 13 to 139.
		Assert.Equal (("3", "139"), (text ("hiki"), text ("point")));
		Assert.True (shown ("ComboPopup2"));
		// The combo popup is gone 1.1 s later.
		run ("wait 1.1");
		Assert.False (shown ("ComboPopup2"));
	}

	[Fact]
	public void the_multiplier_steps_up_every_five_fish () {
		start ("sukui");
		// Calls po_keisan 140 times directly, with no fish moved. steps[i] is the label after fish
		// i + 1, so steps[3] is the fourth fish and steps[4] the fifth.
		var steps = Enumerable.Range (1, 140).Select (i => { poi.po_keisan (); return text ("bairitu"); }).ToArray ();
		// The multiplier holds at 13 through the fourth fish, then reads 16 at the fifth, 19 at
		// the tenth, 21 at the fifteenth and 24 at the twentieth.
		Assert.Equal (new[] { "13", "16", "19", "21", "24" }, new[] { steps[3], steps[4], steps[9], steps[14], steps[19] });
		Assert.Equal ("90", steps[139]);
	}

	[Fact]
	public void a_fish_dropped_outside_the_bowl_swims_on_and_ends_the_combo () {
		start ("sukui");
		run ("wait 1");
		GameObject fish = scoop ();
		// Tapping at washi2 releases the held fish away from the bowl.
		at_xz ("tap", any ("washi2").transform.position);
		run ("wait 1");
		Assert.Null (fish.transform.parent);
		// A released fish is unparented, its collider is no longer a trigger, and it is moving.
		Assert.False (fish.GetComponent<SphereCollider> ().isTrigger);
		Assert.True (fish.GetComponent<Rigidbody> ().velocity.magnitude > 0);
		Assert.Equal ("0", text ("hiki"));
		Assert.False (poi.DamagingR1 || poi.DamagingR2 || poi.DamagingL1 || poi.DamagingL2);
		// The next catch counts as a first fish again: 13 points and no combo popup.
		scoop ();
		to_bowl ();
		Assert.Equal (("1", "13"), (text ("hiki"), text ("point")));
		Assert.False (shown ("ComboPopup2"));
	}

	[Fact]
	public void a_section_that_breaks_lets_its_fish_go () {
		start ("sukui");
		run ("wait 1");
		GameObject fish = scoop ();
		// Nothing is done after the scoop. Damage alone must break a section within 4 s, and that
		// break must free the fish.
		Assert.True (until (() => fish.transform.parent == null, 4));
		// Exactly one of the four sections is broken.
		Assert.Single (new[] { poi.BrokenR1, poi.BrokenR2, poi.BrokenL1, poi.BrokenL2 }, b => b);
		Assert.Equal ("0", text ("hiki"));
	}

	// the sections worn out together, breaking in the same frame
	static void wear_out (string sections = "R1 R2 L1 L2") {
		// Every named section is set to zero before any StartDamage call runs. A misspelt section
		// makes GetField or GetMethod return null and the call throw.
		foreach (var s in sections.Split (' ')) typeof (CatchController).GetField ("Durability" + s).SetValue (poi, 0);
		foreach (var s in sections.Split (' ')) typeof (CatchController).GetMethod ("StartDamage" + s).Invoke (poi, null);
	}

	[Fact]
	public void each_set_of_broken_sections_shows_its_pattern () {
		start ("sukui");
		var patterns = new[] { ("R1", "R1Only"), ("R2", "R2Only"), ("L1", "L1Only"), ("L2", "L2Only"), ("R1 R2", "PairRight"),
			("L1 L2", "PairLeft"), ("R2 L2", "PairUp"), ("R1 L1", "PairOver"), ("R2 L1", "DiagonalLeft"), ("R1 L2", "DiagonalRight"),
			("R2 L1 L2", "TripleA"), ("R1 L1 L2", "TripleB"), ("R1 R2 L1", "TripleC"), ("R1 R2 L2", "TripleD"), ("R1 R2 L1 L2", "All") };
		foreach (var (broken, result) in patterns) {
			// Reset between cases, so broken sections do not pile up from one pattern to the next.
			poi.Reset ();
			wear_out (broken);
			// Exactly one public Result field is active, and it matches the broken set. Every
			// public field whose name starts with "Result" must hold a GameObject, or the cast
			// throws.
			Assert.Equal (new[] { "Result" + result }, typeof (CatchController).GetFields ()
				.Where (f => f.Name.StartsWith ("Result") && ((GameObject)f.GetValue (poi)).activeSelf).Select (f => f.Name));
		}
	}

	[Fact]
	public void a_worn_out_poi_offers_two_ads_and_no_goes_to_the_result () {
		start ("sukui", "tutorial=100 score_point=40 b_score=1");
		run ("wait 1");
		// point and hiki are set directly instead of catching fish.
		poi.point = 120;
		poi.hiki = 4;
		wear_out ();
		run ("wait 0.5");
		// The g_over panel appears between 0.5 s and 1.1 s after the poi wears out, and two ads
		// remain.
		Assert.False (shown ("g_over"));
		run ("wait 0.6");
		Assert.True (shown ("g_over"));
		Assert.Equal ("2", text ("nokori"));
		run ("click yes", "wait 0.6");
		Assert.Contains ("ad: AppLovin interstitial", console.ToString ());
		// Accepting an ad prints the interstitial line, restores durability to 100 and closes the
		// panel.
		Assert.Equal ((100, false), (poi.DurabilityR1, shown ("g_over")));
		wear_out ();
		run ("wait 1.1");
		Assert.Equal ("1", text ("nokori"));
		run ("click no", "wait 1");
		Assert.Equal ("result", Engine.scene);
		// With one ad left, "no" ends the game. score_point becomes 40 + 120 = 160, and b_score
		// becomes 4 because 4 fish beat the saved 1.
		Assert.Equal ((160, 4, 120), (score.score_point, score.b_score, score.score_point_kakutoku));
		Assert.Equal (("4", "4", "120", "160"), (text ("score_s0"), text ("score_b0"), text ("score_g0"), text ("score_gt")));
		Assert.Contains ("ad: banner shown", console.ToString ());
	}

	[Fact]
	public void the_third_worn_out_poi_goes_straight_to_the_result_once_keeping_a_better_best () {
		start ("sukui", "tutorial=100 b_score=9 score_point=40");
		run ("wait 1");
		// Starting with koukoku_nokori at 1, the breakage leads to the result within 2 s without
		// any click.
		poi.koukoku_nokori = 1;
		poi.hiki = 4;
		poi.point = 239;
		// The left pair and then the right pair are worn out in two calls.
		wear_out ("L1 L2");
		wear_out ("R1 R2");
		run ("wait 2");
		// b_score stays 9 because 4 fish do not beat it, while score_point becomes 40 + 239 = 279.
		Assert.Equal (("result", 9, 279), (Engine.scene, score.b_score, PlayerPrefs.GetInt ("score_point")));
		Assert.Equal (("9", "279"), (text ("score_b0"), text ("score_gt")));
	}

	[Fact]
	public void a_tap_on_the_water_scares_the_free_fish_near_it_and_not_a_held_one () {
		start ("sukui");
		run ("wait 1");
		GameObject held = scoop ();
		Vector3 seat = held.transform.localPosition;
		// beside points 0.6 outward, on the same side as the held fish's seat. The free fish sits
		// 1.2 away and the tap lands between the two fish.
		var beside = new Vector3 (Math.Sign (seat.x) * 0.6f, 0, 0);
		GameObject fish = free_fish ();
		fish.transform.position = held.transform.position + beside * 2;
		at_xz ("tap", held.transform.position + beside);
		Assert.Equal ("mot1", fish.GetComponent<Animator> ().state);
		// The scared fish plays mot1 at a speed of about 2 (checked to one decimal). The held fish
		// keeps its parent, its seat and zero velocity.
		Assert.Equal (2, fish.GetComponent<Rigidbody> ().velocity.magnitude, 1);
		run ("wait 1");
		Assert.Equal (any ("poi").transform, held.transform.parent);
		Assert.Equal (seat, held.transform.localPosition);
		Assert.Equal (Vector3.zero, held.GetComponent<Rigidbody> ().velocity);
	}

	[Fact]
	public void tapped_creatures_give_bait_up_to_the_limit_then_points () {
		start ("sukui", "tutorial=100 red_s=9");
		run ("wait 0.1");
		at_xz ("tap", tagged ("koaka")[0].transform.position);
		// With red_s at 9, one tap brings the bait up to the limit of 10 and awards no points.
		Assert.Equal ((10, "10", 0), (score.red_s, text ("red_s"), score.score_point));
		at_xz ("tap", tagged ("koaka")[0].transform.position);
		// At the limit, a tap gives 50 points instead and removes the creature. It also starts the
		// timer and saves red_s.
		Assert.Equal ((10, 50, 2), (score.red_s, score.score_point, tagged ("koaka").Length));
		Assert.Equal (1, PlayerPrefs.GetInt ("a_timer_on"));
		Assert.Equal (10, PlayerPrefs.GetInt ("red_s"));
	}

	[Fact]
	public void creatures_grow_back_with_the_time_away () {
		// Time away is passed as a_startDateTime. After 15 s, between 9 and 11 creatures are back
		// across the five tags, and after 40 s all 20 are back.
		start ("sukui", "tutorial=100 a_timer_on=1 zentai=0 a_startDateTime=" + ago (TimeSpan.FromSeconds (15)));
		run ("wait 0.1");
		int back = new[] { "koaka", "kaeru", "miru", "ebi", "zari" }.Sum (t => tagged (t).Length);
		Assert.InRange (back, 9, 11);
		start ("sukui", "tutorial=100 a_timer_on=1 zentai=0 a_startDateTime=" + ago (TimeSpan.FromSeconds (40)));
		run ("wait 0.1");
		Assert.Equal (20, new[] { "koaka", "kaeru", "miru", "ebi", "zari" }.Sum (t => tagged (t).Length));
	}

	[Fact]
	public void the_pause_locks_the_poi_until_no_g_and_retray2_goes_home () {
		start ("sukui");
		run ("wait 1", "click pose");
		// The pause sets rock_poi and shows pose_panel, no_g clears both, and retray2 loads the
		// "load" scene.
		Assert.True (poi.rock_poi && shown ("pose_panel"));
		run ("click no_g");
		Assert.True (!poi.rock_poi && !shown ("pose_panel"));
		run ("click pose", "click retray2", "wait 0.1");
		Assert.Equal ("load", Engine.scene);
	}
}
