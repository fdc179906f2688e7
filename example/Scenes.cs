// The game's scenes, built in code as Unity would load them: every object, tag, prefab and field the scripts look
// up, and the joins between scripts. Art is blank: each unset GameObject, label or sprite field gets a blank
// placeholder (a silent sound for the *_se and *Sound* fields).
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Each builder below creates one scene's objects at run time and ends by calling fill, so every
/// field that the builder or a join left null, and that fill knows how to blank, gets a placeholder
/// before the scene runs.
/// </summary>
public static class scenes {
	public static void register () {
		Engine.scenes["title"] = title;
		// Both load scene names build the same aquarium.
		Engine.scenes["load"] = aquarium;
		Engine.scenes["load2"] = aquarium;
		Engine.scenes["sukui"] = sukui;
		Engine.scenes["result"] = result;
		Engine.scenes["ranking"] = ranking;
		Engine.scenes["shop_main"] = shop_main;
		// One builder serves both jellyfish shop pages: shop_kurage makes buy panels only for the
		// numbers from its first argument to its second, 1 to 4 on the first page and 5 to 8 on
		// the second.
		Engine.scenes["shop_kurage"] = () => shop_kurage (1, 4);
		Engine.scenes["shop_kurage2"] = () => shop_kurage (5, 8);
		Engine.scenes["shop_bg"] = shop_bg;
	}

	// --- helpers -------------------------------------------------------------------------------------------

	static GameObject go (string name, GameObject parent = null, bool active = true) {
		// A null parent leaves the object at the root, because parent?.transform passes null. With
		// false for worldPositionStays, the new object keeps its local position and rotation
		// relative to the parent.
		var g = new GameObject (name);
		g.transform.SetParent (parent?.transform, false);
		// Activity is set after parenting. An object made under an inactive parent stays hidden in
		// the hierarchy even when active is true.
		g.SetActive (active);
		return g;
	}

	/// <summary>
	/// Returns the component rather than the object, so callers reach the object through
	/// .gameObject.
	/// </summary>
	static T add<T> (string name, GameObject parent = null, bool active = true) where T : Component, new () {
		return go (name, parent, active).AddComponent<T> ();
	}

	/// <summary>
	/// Panels start inactive unless asked, unlike go, and each carries an Animator.
	/// </summary>
	static GameObject panel (string name, GameObject parent = null, bool active = false) {
		var g = go (name, parent, active);
		g.AddComponent<Animator> ();
		return g;
	}

	static UILabel label (string name, GameObject parent) { return add<UILabel> (name, parent); }

	/// <summary>
	/// The text lives on a child UILabel named label, held in the input's label field; host's type
	/// command writes that label's text.
	/// </summary>
	static UIInput input (string name, GameObject parent) {
		var i = add<UIInput> (name, parent);
		i.label = label ("label", i.gameObject);
		return i;
	}

	/// <summary>
	/// join runs as soon as the component exists, before fill, so any field it sets is no longer
	/// null and fill leaves it alone.
	/// </summary>
	static T button<T> (string name, GameObject parent, Action<T> join = null) where T : Component, new () {
		var b = add<T> (name, parent);
		join?.Invoke (b);
		return b;
	}

	/// <summary>
	/// Shorthand for button with push_ui, the script most buttons here carry; the buttons differ
	/// only by name and by the fields join sets.
	/// </summary>
	static push_ui ui (string name, GameObject parent, Action<push_ui> join = null) { return button (name, parent, join); }

	// an NGUI event target set on the button, before its own scripts
	static GameObject wire (string name, GameObject parent, Action act, bool active = true) {
		// The object is returned, not the on_click, so a caller can add more scripts, as the
		// hukatu button does with push_ui.
		var g = go (name, parent, active);
		g.AddComponent<on_click> ().act = act;
		return g;
	}

	/// <summary>
	/// Center and size are in the object's local space; trigger is false unless asked, which makes
	/// a solid collider.
	/// </summary>
	static T box<T> (GameObject g, Vector3 center, Vector3 size, bool trigger = false) where T : Collider, new () {
		var c = g.AddComponent<T> ();
		c.center = center;
		c.size = size;
		c.isTrigger = trigger;
		return c;
	}

	/// <summary>
	/// Sets the world position and returns the same object, so calls can be nested inside go or box
	/// calls.
	/// </summary>
	static GameObject place (GameObject g, float x, float y, float z) {
		g.transform.position = new Vector3 (x, y, z);
		return g;
	}

	/// <summary>
	/// The object goes through Engine.Prefab and the returned object is tagged; the tag defaults to
	/// Untagged.
	/// </summary>
	static GameObject prefab (string name, string tag = "Untagged") {
		var g = Engine.Prefab (go (name));
		g.tag = tag;
		return g;
	}

	/// <summary>
	/// fill uses this for GameObject fields whose names end in _se or contain Sound. The prefab
	/// gets an AudioSource and an ochi_sound_saisei holding a new AudioClip named after the field.
	/// </summary>
	static GameObject sound (string name) {
		var g = prefab (name);
		g.AddComponent<AudioSource> ();
		g.AddComponent<ochi_sound_saisei> ().audioClip = new AudioClip (name, 0.5f);
		return g;
	}

	// a body the physics moves: Rigidbody, SphereCollider and Animator
	static GameObject body (GameObject g, float radius) {
		g.AddComponent<Rigidbody> ();
		g.AddComponent<SphereCollider> ().radius = radius;
		g.AddComponent<Animator> ();
		return g;
	}

	// blank placeholders for every unset GameObject, label and sprite field
	static void fill () {
		// Keyed by field name plus field type, so every script in the scene whose null field has
		// the same name and type gets the same placeholder. For example, two scripts that each
		// have a null GameObject field named hit_se share one sound prefab.
		var blanks = new Dictionary<string, object> ();
		foreach (var g in Engine.All (true))
			foreach (var c in g.GetComponents<MonoBehaviour> ())
				foreach (var f in c.GetType ().GetFields ().Where (f => f.GetValue (c) == null)) {
					// A GameObject field gets a sound prefab or an active Animator panel under a
					// fresh blank prefab; a UILabel or UISprite field gets that component on a
					// child of a fresh blank prefab.
					object blank = null;
					// A placeholder made for an earlier field with the same name and type is
					// reused.
					if (blanks.TryGetValue (f.Name + f.FieldType, out blank)) { }
					else if (f.FieldType == typeof (GameObject)) blank = f.Name.EndsWith ("_se") || f.Name.Contains ("Sound") ? sound (f.Name) : panel (f.Name, prefab ("blank"), true);
					else if (f.FieldType == typeof (UILabel)) blank = label (f.Name, prefab ("blank"));
					else if (f.FieldType == typeof (UISprite)) blank = add<UISprite> (f.Name, prefab ("blank"));
					// Null fields of any other type, such as arrays or references to scripts, stay
					// null.
					if (blank == null) continue;
					blanks[f.Name + f.FieldType] = blank;
					f.SetValue (c, blank);
				}
	}

	// KurageDisplay's kurageN (bought) or kurageNAlt (not bought)
	static GameObject shows (KurageDisplay display, string field, GameObject g) {
		// The field name is built from a number, kurage3 or kurage3Alt, so it is found by
		// reflection; the object is returned for chaining.
		typeof (KurageDisplay).GetField (field).SetValue (display, g);
		return g;
	}

	static GameObject camera (float x, float y, float z, float pitch) {
		// Named Main Camera and tagged MainCamera. tes_timer2 finds haichi with GameObject.Find on
		// that name, so the aquarium puts haichi on this object.
		var g = place (go ("Main Camera"), x, y, z);
		g.tag = "MainCamera";
		// pitch turns about the x axis. With 0, the camera looks along +z from z -20, as in most
		// scenes; with 90, it looks straight down from y 10, as in the pool.
		g.transform.rotation = Quaternion.Euler (pitch, 0, 0);
		g.AddComponent<Camera> ();
		return g;
	}

	// the ranking's name panel: the default name from name_d, a taken name refused with cansel_w
	static GameObject rank_w (GameObject parent) {
		// The panel starts inactive. name_d gets the same label as the input; ok_name2 sits inside
		// cansel_w, and ok_name holds the input and both panels.
		var w = panel ("rank_w", parent);
		var name = input ("name_input", w);
		add<name_d> ("name_d", w).label = name.label;
		var cansel = panel ("cansel_w", w);
		button<name_p2> ("ok_name2", cansel, n => n.PanelRoot = cansel);
		button<name_p> ("ok_name", w, n => { n.UIInput = name; n.PanelRoot = w; n.cansel_w = cansel; });
		ui ("ok_play", w, p => p.rank_w = w);
		return w;
	}

	// --- title ---------------------------------------------------------------------------------------------

	static void title () {
		camera (0, 0, -20, 0);
		var top = go ("title");
		ui ("start", top);
		ui ("start2", top);
		ui ("mirinix", top);
		ui ("privacy", top);
		ui ("review", top);
		ui ("o_games", top);
		var dots = add<ochi_load_ten> ("loading", top);
		// Only Dot1 starts active; Dot2 and Dot3 begin hidden.
		dots.Dot1 = go ("Dot1", dots.gameObject);
		dots.Dot2 = go ("Dot2", dots.gameObject, false);
		dots.Dot3 = go ("Dot3", dots.gameObject, false);
		// title_kurage sits at the root, not under title, 5 units below the centre.
		place (go ("title_kurage"), 0, -5, 0).AddComponent<JellyfishMotion> ();
		var bubble = go ("awa", top);
		bubble.AddComponent<ParticleSystem> ();
		var awa = bubble.AddComponent<push_particle> ();
		// A click on awa runs push_p through on_click.
		bubble.AddComponent<on_click> ().act = awa.push_p;
		fill ();
	}

	// --- the aquarium --------------------------------------------------------------------------------------

	static GameObject creature (string name, string tag, float radius) {
		// Each creature prefab carries the body parts plus CreatureAi, with child Renderers in
		// mat1 and mat3 and its own score_text prefab holding a TextMesh.
		var p = body (prefab (name, tag), radius);
		var ai = p.AddComponent<CreatureAi> ();
		ai.eff_pos = go ("eff_pos", p);
		ai.mat1 = go ("mat1", p);
		ai.mat1.AddComponent<Renderer> ();
		ai.mat3 = go ("mat3", p);
		ai.mat3.AddComponent<Renderer> ();
		ai.tama = go ("tama", p);
		ai.scoreTextTemplate = prefab ("score_text");
		ai.scoreTextTemplate.AddComponent<TextMesh> ();
		return p;
	}

	static void aquarium () {
		var cam = camera (0, 0, -20, 0);
		var h = cam.AddComponent<haichi> ();
		// A solid 40 by 30 collider at z 5 spans the view behind the creatures, 25 units in front
		// of the camera.
		box<Collider> (place (go ("back"), 0, 0, 5), Vector3.zero, new Vector3 (40, 30, 1));
		// The three timers share one object. tes_timer4 is not stored on haichi; it is handed only
		// to the hukatu button below.
		var timers = go ("timer");
		h.tes_timer2 = timers.AddComponent<tes_timer2> ();
		h.tes_timer3 = timers.AddComponent<tes_timer3> ();
		var t4 = timers.AddComponent<tes_timer4> ();

		// Both arowana prefabs are tagged Player; the alternative one has the larger radius, 1.2
		// against 1.
		h.ArowanaPrefab = creature ("arowana", "Player", 1f);
		h.ArowanaAltPrefab = creature ("arowana_alt", "Player", 1.2f);
		// Nine slots so that index i is jellyfish i; slot 0 stays null. Jellyfish i is tagged tomo
		// plus its number (k_3 is tagged tomo3) and gets a kurage_col.
		var kurage = new GameObject[9];
		for (int i = 1; i <= 8; i++) {
			kurage[i] = creature ("k_" + i, "tomo" + i, 0.6f);
			kurage[i].AddComponent<kurage_col> ();
		}
		h.JellyfishPrefab1 = kurage[1]; h.JellyfishPrefab2 = kurage[2]; h.JellyfishPrefab3 = kurage[3]; h.JellyfishPrefab4 = kurage[4];
		h.JellyfishPrefab5 = kurage[5]; h.JellyfishPrefab6 = kurage[6]; h.JellyfishPrefab7 = kurage[7]; h.JellyfishPrefab8 = kurage[8];
		// The range runs 1 to 10, so bg[0] is bg1 and bg[9] is bg10; all are tagged bg.
		var bg = Enumerable.Range (1, 10).Select (i => prefab ("bg" + i, "bg")).ToArray ();
		h.BackgroundPrefab1 = bg[0]; h.BackgroundPrefab2 = bg[1]; h.BackgroundPrefab3 = bg[2]; h.BackgroundPrefab4 = bg[3]; h.BackgroundPrefab5 = bg[4];
		h.BackgroundPrefab6 = bg[5]; h.BackgroundPrefab7 = bg[6]; h.BackgroundPrefab8 = bg[7]; h.BackgroundPrefab9 = bg[8]; h.BackgroundPrefab10 = bg[9];
		// All five bait prefabs are tagged esa; the white one goes to BaitWhy.
		h.BaitWhy = creature ("white", "esa", 0.4f);
		h.esa_red = creature ("red", "esa", 0.4f);
		h.esa_blue = creature ("blue", "esa", 0.4f);
		h.esa_yell = creature ("yellow", "esa", 0.4f);
		h.esa_green = creature ("green", "esa", 0.4f);

		// the tank's touch area and the top of the screen
		host.tank = h.fin_hani = add<fin_hani> ("tank");
		var top = go ("ui_top");
		var pet_name = add<k_name> ("k_name", top);
		// The pet-name object carries both k_name and a UILabel; ui_col reaches that label through
		// GetComponent below.
		pet_name.gameObject.AddComponent<UILabel> ();
		var fullness = add<manpuku> ("manpuku", top).gameObject.AddComponent<UILabel> ();
		// Clicking BaitObject runs haichi.timmer_on; tes_timer2.Start also calls it when the saved
		// flag is 1.
		h.BaitObject = wire ("BaitObject", top, h.timmer_on);
		// The timmer group starts hidden and timmer_off starts shown. count, inside timmer, is the
		// label that tes_timer2 writes the remaining seconds to.
		h.timmer = go ("timmer", top, false);
		add<UISprite> ("gage", h.timmer).gameObject.AddComponent<esa_gage> ();
		h.count = label ("count", h.timmer);
		h.timmer_off = go ("timmer_off", top);
		h.ui_col = add<ui_col> ("ui_col");
		// The order is pet name, fullness, then bait countdown; ui_col.change_h recolours all
		// three alike.
		h.ui_col.labels = new[] { pet_name.GetComponent<UILabel> (), fullness, h.count };
		// Ten colours, one for each background index read from score.sui1_bg: i 0 gives (1, 1,
		// 0.5) and i 9 gives (0.1, 1, 0.95).
		h.ui_col.bg_col = Enumerable.Range (0, 10).Select (i => new Color (1 - i * 0.1f, 1, 0.5f + i * 0.05f)).ToArray ();

		// the bait menu: a bait's button is there only while it is in stock
		var bait = h.BaitPanel = panel ("BaitUi");
		h.BaitWhyOn = go ("BaitWhyOn", bait); h.BaitWhyOff = go ("BaitWhyOff", bait);
		h.esa_red_by = go ("esa_red_by", bait); h.esa_red_bn = go ("esa_red_bn", bait);
		h.esa_blue_by = go ("esa_blue_by", bait); h.esa_blue_bn = go ("esa_blue_bn", bait);
		h.esa_yell_by = go ("esa_yell_by", bait); h.esa_yell_bn = go ("esa_yell_bn", bait);
		h.esa_green_by = go ("esa_green_by", bait); h.esa_green_bn = go ("esa_green_bn", bait);
		string[] baits = { "w_wh", "w_red", "w_blue", "w_yell", "w_green" };
		GameObject[] stock = { h.BaitWhyOn, h.esa_red_by, h.esa_blue_by, h.esa_yell_by, h.esa_green_by };
		// The two arrays line up by index: w_red goes under esa_red_by and w_green under
		// esa_green_by, and each button gets haichi.
		for (int i = 0; i < 5; i++) button<BaitFeedButton> (baits[i], stock[i], b => b.haichi = h);
		h.BaitWhyLabel = label ("why_s", bait); h.BaitRedLabel = label ("red_s", bait); h.BaitBlueLabel = label ("blue_s", bait);
		h.BaitYellowLabel = label ("yell_s", bait); h.BaitGreenLabel = label ("green_s", bait);

		// the config menu and its panels
		var config = panel ("ConMenu");
		var hint = panel ("hint_panel");
		// cap is a root object that starts hidden. Clicking it runs haichi.cap_f, and the kansyou
		// button receives it.
		var cap = h.cap_b = wire ("cap", null, h.cap_f, false);
		var nakama = panel ("kurage_dashi2");
		var bgs = panel ("bg_panel");
		var ipai = panel ("ipai_panel");
		var kura_name = panel ("kura_name");
		var name_in = panel ("name_in");
		// With a null parent, the name panel sits at the root.
		var rank = rank_w (null);
		ui ("config", top, p => { p.config = config; p.haichi = h; p.BaitUi = bait; });
		// These buttons are given only the config menu.
		foreach (var n in new[] { "retray", "shop", "more", "koukoku", "more_game", "kura_g", "ganso", "musou", "s_musou", "neko", "r_kin", "kingyo", "retun", "retun2" })
			ui (n, config, p => p.config = config);
		ui ("ranking", config, p => p.rank_w = rank);
		ui ("hint", config, p => { p.config = config; p.hint_panel = hint; });
		// This retun's config is the hint panel, not ConMenu.
		ui ("retun", hint, p => p.config = hint);
		ui ("kansyou", config, p => { p.config = config; p.ui_top = top; p.cap = cap; });
		ui ("bust", config, p => { p.config = config; p.haichi = h; p.BaitUi = bait; });
		// hukatu runs haichi.DestroyArowana through on_click and also carries a push_ui holding
		// the hunger and growth timers.
		var hukatu = wire ("hukatu", config, h.DestroyArowana).AddComponent<push_ui> ();
		hukatu.config = config; hukatu.haichi = h; hukatu.tes_timer3 = h.tes_timer3; hukatu.tes_timer4 = t4;
		// nakama, kurage_i and ongaku all point kurage_dashi at the companions panel; bg_i points
		// it at the background panel.
		foreach (var n in new[] { "nakama", "kurage_i", "ongaku" }) ui (n, config, p => { p.config = config; p.kurage_dashi = nakama; });
		ui ("bg_i", config, p => { p.config = config; p.kurage_dashi = bgs; });
		ui ("ipai", ipai, p => p.config = ipai);

		// background choice
		for (int i = 1; i <= 10; i++) ui ("kbg_" + i, bgs, p => { p.haichi = h; p.k_o_pane = bgs; });
		ui ("bg_retun", bgs, p => p.config = bgs);

		// companions: the bought jellyfish, each with its panel of species name, count and buttons
		var display = nakama.AddComponent<KurageDisplay> ();
		display.suisou_l = label ("suisou_l", nakama);
		display.suisou_max = label ("suisou_max", nakama);
		// Nine slots so that shiiku[i] is the counter for jellyfish i. Its object must be named
		// shiiku1 to shiiku8, because FeedingManager picks the count by that name.
		var shiiku = new FeedingManager[9];
		for (int i = 1; i <= 8; i++) {
			var kp = panel ("k_panel" + i);
			var fname = input ("f_name", kp).gameObject.AddComponent<f_name_s> ();
			shiiku[i] = add<FeedingManager> ("shiiku" + i, kp);
			shiiku[i].gameObject.AddComponent<UILabel> ();
			var count = shiiku[i];
			// Only the np button is given the ipai panel; nm gets the other fields without it.
			button<push_ui3> ("k_" + i + "np", kp, p => { p.haichi = h; p.shiiku = count; p.k_k_hyouji = display; p.ipai = ipai; });
			button<push_ui3> ("k_" + i + "nm", kp, p => { p.haichi = h; p.shiiku = count; p.k_k_hyouji = display; });
			ui ("k_retun2", kp, p => { p.k1_panel = kp; p.kurage_dashi = nakama; });
			// The display's kurageN field is set to the object under the companions panel, and
			// that object's k_N button carries both push_ui and push_ui3.
			var bought = shows (display, "kurage" + i, go ("kurage" + i, nakama));
			ui ("k_" + i, bought, p => { p.k_o_pane = nakama; p.k1_panel = kp; p.f_name_s = fname; }).gameObject.AddComponent<push_ui3> ();
		}
		// all_modoshi holds the display and all eight counters, shiiku1 to shiiku8.
		button<push_ui3> ("all_modoshi", nakama, p => {
			p.k_k_hyouji = display;
			p.shiiku1 = shiiku[1]; p.shiiku2 = shiiku[2]; p.shiiku3 = shiiku[3]; p.shiiku4 = shiiku[4];
			p.shiiku5 = shiiku[5]; p.shiiku6 = shiiku[6]; p.shiiku7 = shiiku[7]; p.shiiku8 = shiiku[8];
		});
		ui ("k_modo", nakama, p => { p.kurage_dashi = nakama; p.config = config; });

		// the pet's name
		button<push_ui2> ("kura_name_b", top, p => p.kura_name = kura_name);
		ui ("kura_name_y", kura_name, p => { p.k_o_pane = kura_name; p.name_in = name_in; });
		ui ("kura_name_n", kura_name, p => p.k_o_pane = kura_name);
		// A second name_input, this one for the pet's name, sits under name_in and carries an
		// f_name.
		var name_input = input ("name_input", name_in);
		name_input.gameObject.AddComponent<f_name> ();
		// The push_ui here holds the input, the k_name script and name_in.
		ui ("ok_name2", name_in, p => { p.UIInput = name_input; p.k_name = pet_name; p.k_o_pane = name_in; });

		// the tutorial
		h.tuto1 = panel ("tuto1");
		// Only tuto1's push_tuto gets haichi. tuto10's stays null, because fill blanks only
		// GameObject, label and sprite fields.
		h.tuto1.AddComponent<push_tuto> ().haichi = h;
		// Each panel is named after the haichi field it is stored in.
		foreach (var f in new[] { "tuto2", "tuto2y", "tuto3", "tuto3y", "tuto4y", "tuto6", "tuto6y", "tuto7", "tuto8", "tuto8y", "tuto9", "tuto9y" })
			typeof (haichi).GetField (f).SetValue (h, panel (f));
		h.tuto10 = panel ("tuto10");
		h.tuto10.AddComponent<push_tuto> ();
		fill ();
	}

	// --- the pool ------------------------------------------------------------------------------------------

	static void sukui () {
		// The pool is seen from y 10, looking straight down.
		camera (0, 10, 0, 90);
		// soko is the floor, tagged soko. Each wall centre lies 6.5 (or 4.5) from the middle and
		// each wall is 0.5 thick, so the inner faces sit at x ±6.25 and z ±4.25, enclosing a 12.5
		// by 8.5 area.
		box<Collider> (place (go ("soko"), 0, -1.6f, 0), Vector3.zero, new Vector3 (14, 0.5f, 10)).tag = "soko";
		box<Collider> (place (go ("col_1"), -6.5f, 0, 0), Vector3.zero, new Vector3 (0.5f, 2, 10));
		box<Collider> (place (go ("col_2"), 6.5f, 0, 0), Vector3.zero, new Vector3 (0.5f, 2, 10));
		box<Collider> (place (go ("col_13"), 0, 0, 4.5f), Vector3.zero, new Vector3 (14, 2, 0.5f));
		box<Collider> (place (go ("col_14"), 0, 0, -4.5f), Vector3.zero, new Vector3 (14, 2, 0.5f));

		// the poi: its paper to tap and drag, four sections that scoop, and the relays that tell it is over the bowl
		var poi = place (go ("poi"), 0, 1, -3.8f);
		var c = poi.AddComponent<CatchController> ();
		box<Collider> (go ("washi2", poi), Vector3.zero, new Vector3 (1.6f, 0.2f, 1.6f)).tag = "washi2";
		// Each section is an inactive trigger 0.8 units square, offset 0.6 down and 0.4 toward one
		// corner. The four centres at ±0.4 together span -0.8 to 0.8, the same 1.6 square as
		// washi2.
		GameObject section (string name, float x, float z) {
			var s = go (name, poi, false);
			box<Collider> (s, new Vector3 (x, -0.6f, z), new Vector3 (0.8f, 1, 0.8f), true);
			return s;
		}
		c.poi_get_r1 = section ("poi_get_r1", 0.4f, 0.4f);
		c.poi_get_r2 = section ("poi_get_r2", 0.4f, -0.4f);
		c.poi_get_l1 = section ("poi_get_l1", -0.4f, 0.4f);
		c.poi_get_l2 = section ("poi_get_l2", -0.4f, -0.4f);
		var model = go ("poi_m", poi);
		// The Animator is on the model child, which also relays to the controller.
		c.anim = model.AddComponent<Animator> ();
		model.AddComponent<CatchZoneRelay> ().Controller = c;
		var zone = go ("poi_zone", poi);
		// poi_zone is a small trigger, 0.4 units square, 0.6 below the poi; it feeds two relays
		// that both report to the same controller.
		box<Collider> (zone, new Vector3 (0, -0.6f, 0), new Vector3 (0.4f, 0.6f, 0.4f), true);
		zone.AddComponent<BowlZoneRelay> ().Controller = c;
		zone.AddComponent<SecondBowlZoneRelay> ().Controller = c;

		// The bowl sits at x 4.5, z -3: a solid 2 by 2 box tagged owan, with two trigger squares
		// 1.6 and 2.4 wide.
		var owan = c.owan = place (go ("owan"), 4.5f, 0.23f, -3);
		box<Collider> (owan, Vector3.zero, new Vector3 (2, 0.5f, 2)).tag = "owan";
		box<Collider> (go ("ow", owan), Vector3.zero, new Vector3 (1.6f, 0.4f, 1.6f), true);
		box<Collider> (go ("ow2", owan), Vector3.zero, new Vector3 (2.4f, 0.4f, 2.4f), true);

		// Eight goldfish get random places, x from -1.7 to 1.7 and z from -3 to 3.4, and a random
		// heading, so each load differs.
		for (int i = 0; i < 8; i++) {
			var kin = body (place (go ("kin"), UnityEngine.Random.Range (-1.7f, 1.7f), 0, UnityEngine.Random.Range (-3f, 3.4f)), 0.3f);
			kin.tag = "kin";
			kin.transform.rotation = Quaternion.Euler (0, UnityEngine.Random.Range (0f, 360f), 0);
			kin.AddComponent<sakana_ai> ();
		}

		// the creatures that give bait
		var ene = add<ene_all> ("ene_all");
		// Each bait critter is a prefab tagged with its own name, with a body of radius 0.4 and a
		// koorogi that holds the body's Animator.
		GameObject critter (string name, string tag) {
			var p = body (prefab (name, tag), 0.4f);
			p.AddComponent<koorogi> ().anim = p.GetComponent<Animator> ();
			return p;
		}
		ene.RedFishPrefab = critter ("koaka", "koaka");
		ene.GreenFishPrefab = critter ("kaeru", "kaeru");
		ene.miru = critter ("miru", "miru");
		ene.BlueFishPrefab = critter ("ebi", "ebi");
		ene.zari = critter ("zari", "zari");
		var esa = go ("esa_labels");
		// The names match the aquarium's stock labels; zari counts go to yell_s and miru counts to
		// why_s.
		ene.RedLabel = label ("red_s", esa); ene.GreenLabel = label ("green_s", esa); ene.BlueLabel = label ("blue_s", esa);
		ene.zari_l = label ("yell_s", esa); ene.miru_l = label ("why_s", esa);
		button<InterstitialAdButton> ("InterstitialAdButton", null, b => b.ene_all = ene);

		// the pool's screen: counts, gauges, breakage patterns, combos, game over, pause, tutorial
		var top = go ("ui_sukui");
		c.hiki_la = label ("hiki", top); c.point_la = label ("point", top); c.bairitu_la = label ("bairitu", top);
		c.GaugeSpriteR1 = add<UISprite> ("gage_r1", top); c.GaugeLabelR1 = label ("taikyu_r1", top);
		c.GaugeSpriteR2 = add<UISprite> ("gage_r2", top); c.GaugeLabelR2 = label ("taikyu_r2", top);
		c.GaugeSpriteL1 = add<UISprite> ("gage_l1", top); c.GaugeLabelL1 = label ("taikyu_l1", top);
		c.GaugeSpriteL2 = add<UISprite> ("gage_l2", top); c.GaugeLabelL2 = label ("taikyu_l2", top);
		var kekka = go ("poi_kekka", top);
		// && binds tighter than ||, so every field whose name starts with Result is taken, and
		// Combo fields only when they are GameObjects. Each becomes a child of poi_kekka, and only
		// ResultNone starts active.
		foreach (var f in typeof (CatchController).GetFields ().Where (f => f.Name.StartsWith ("Result") || f.Name.StartsWith ("Combo") && f.FieldType == typeof (GameObject)))
			f.SetValue (c, go (f.Name, kekka, f.Name == "ResultNone"));
		var over = c.g_over = panel ("g_over", top);
		c.bairitu_la2 = label ("bairitu2", over);
		c.kukoku_nokori_la = label ("nokori", over);
		// yes and no get identical fields and differ only by name.
		button<AdDialog> ("yes", over, a => { a.PanelRoot = over; a.Points = c; });
		button<AdDialog> ("no", over, a => { a.PanelRoot = over; a.Points = c; });
		var pause = panel ("pose_panel", top);
		// The button's object is stored as the controller's pose. WinPanel is the pause panel, and
		// no_g holds the same panel as its ParentPanel.
		c.pose = button<PauseMenu> ("pose", top, p => p.WinPanel = pause).gameObject;
		button<PauseMenu> ("no_g", pause, p => p.ParentPanel = pause);
		button<PauseMenu> ("retray2", pause);
		// One tuto4 panel is shared by the controller and ene_all.
		c.tuto4 = ene.tuto4 = panel ("tuto4", top);
		c.tuto4.AddComponent<push_tuto> ();
		ene.tuto6 = panel ("tuto6", top);
		ene.tuto6y = panel ("tuto6y", top);
		ui ("s_modori2", top);
		add<BowlSpawner> ("BowlSpawner");
		fill ();
	}

	// --- result and ranking --------------------------------------------------------------------------------

	static void result () {
		camera (0, 0, -20, 0);
		var top = go ("result");
		// Four score labels, each with a label_m2.
		foreach (var n in new[] { "score_s0", "score_b0", "score_g0", "score_gt" }) add<UILabel> (n, top).gameObject.AddComponent<label_m2> ();
		// The name panel sits under result and is reached through ranking2.
		var rank = rank_w (top);
		ui ("retray", top);
		ui ("ranking2", top, p => p.rank_w = rank);
		ui ("s_modori", top);
		fill ();
	}

	static void ranking () {
		camera (0, 0, -20, 0);
		var r = add<ranking> ("ranking");
		// Every public UILabel field on ranking gets a child label of the same name before fill
		// runs.
		foreach (var f in typeof (ranking).GetFields ().Where (f => f.FieldType == typeof (UILabel))) f.SetValue (r, label (f.Name, r.gameObject));
		add<ranking_on> ("ranking_on").gameObject.AddComponent<RankingUtility> ();
		// Unlike rank_w, this name panel has no name_d, and its OK button, ok_name_r, also gets
		// the ranking's self_name.
		var w = panel ("rank_w");
		var name = input ("name_input", w);
		var cansel = panel ("cansel_w", w);
		button<name_p2> ("ok_name2", cansel, n => n.PanelRoot = cansel);
		button<name_p> ("ok_name_r", w, n => { n.UIInput = name; n.PanelRoot = w; n.self_name = r.self_name; n.cansel_w = cansel; });
		ui ("ok_play", w, p => p.rank_w = w);
		// n_botton and s_modori sit at the root.
		ui ("n_botton", null, p => p.rank_w = w);
		ui ("s_modori", null);
		fill ();
	}

	// --- shops ---------------------------------------------------------------------------------------------

	static void shop_main () {
		camera (0, 0, -20, 0);
		var top = go ("shop_main");
		foreach (var n in new[] { "main_kura", "main_kura2", "main_bg", "s_modori_bg" }) ui (n, top);
		fill ();
	}

	// the panels after a purchase: bought, or too few points
	static (GameObject, GameObject) shop_panels (GameObject top, string close) {
		// Both result panels start hidden, and each gets a close button of the given name that
		// points k_o_pane at its own panel.
		var kounyu = panel ("kura_kounyu", top);
		var tarinai = panel ("kura_tarinai", top);
		ui (close, kounyu, p => p.k_o_pane = kounyu);
		ui (close, tarinai, p => p.k_o_pane = tarinai);
		return (kounyu, tarinai);
	}

	static void shop_kurage (int from, int to) {
		camera (0, 0, -20, 0);
		var top = go ("shop_kurage");
		var (kounyu, tarinai) = shop_panels (top, "ok_poi");
		// This display panel is made active, unlike the other panels.
		var display = panel ("kurage_dashi2", top, true).AddComponent<KurageDisplay> ();
		var sumi = add<CommandController> ("sumi", top);
		sumi.k_k_hyouji = display;
		var tuto = add<tuto_shop2> ("tuto_shop2", top);
		tuto.tuto5 = panel ("tuto5", top);
		tuto.tuto6 = panel ("tuto6", top);
		// Named after the page's first number: k_1_panel or k_5_panel.
		add<ShopPanel> ("k_" + from + "_panel", top);
		// the buy buttons go with the not-bought look
		var unbought = new GameObject[9];
		// All eight bought and not-bought objects are made on every page, so each kurageN and
		// kurageNAlt field is set; only the numbers in the page's range get buy buttons.
		for (int i = 1; i <= 8; i++) {
			shows (display, "kurage" + i, go ("kurage" + i, display.gameObject));
			unbought[i] = shows (display, "kurage" + i + "Alt", go ("kurage" + i + "Alt", display.gameObject));
		}
		// For shop_kurage2, i runs from 5 to 8: panels kura_k5 to kura_k8 and buttons kura5n to
		// kura8n.
		for (int i = from; i <= to; i++) {
			var k = panel ("kura_k" + i, top);
			// The yes button holds both purchase panels and sumi, the CommandController.
			ui ("kura" + i + "_yn", k, p => { p.k_o_pane = k; p.kura_tarinai = tarinai; p.kura_kounyu = kounyu; p.sumi = sumi; });
			ui ("kura_n", k, p => p.k_o_pane = k);
			ui ("kura" + i + "n", unbought[i], p => p.k1_panel = k);
			// Jellyfish 1 gets a second button, kura1, pointing at the same panel.
			if (i == 1) ui ("kura1", unbought[i], p => p.k1_panel = k);
			add<UILabel> ("kakaku" + i + "n", top).gameObject.AddComponent<label_m> ();
		}
		ui ("retun_kou", top, p => p.config = kounyu);
		ui ("s_modori_bg", top);
		fill ();
	}

	static void shop_bg () {
		camera (0, 0, -20, 0);
		var top = go ("shop_bg");
		var (kounyu, tarinai) = shop_panels (top, "retun3");
		// Nine backgrounds, each with a panel bg_kN and a shop object bgkou_N.
		for (int i = 1; i <= 9; i++) {
			var k = panel ("bg_k" + i, top);
			var shop = go ("bgkou_" + i, top);
			var p = shop.AddComponent<push_ui> ();
			// The price tag starts shown and the sold tag hidden.
			p.k1_panel = k; p.PriceTag = go ("price", shop); p.PriceSoldTag = go ("sold", shop, false);
			// The yes button also holds the shop object in k_o_pane2.
			ui ("bg" + i + "_y", k, y => { y.k_o_pane = k; y.k_o_pane2 = shop; y.kura_tarinai = tarinai; y.kura_kounyu = kounyu; });
			ui ("retun3", k, r => r.k_o_pane = k);
			foreach (var n in new[] { "kakaku_bg" + i, "name_bg_j" + i, "name_bg_e" + i }) add<UILabel> (n, shop).gameObject.AddComponent<label_m> ();
		}
		ui ("s_modori_bg", top);
		fill ();
	}
}
