/*
 * Holds the game's shared state on one object that lives across scene loads and is found by name
 * from other scripts. Awake restores saved progress, purchases and settings from PlayerPrefs and
 * hooks s_load so every later scene load clears both button locks. Fields that Awake does not
 * read, such as score_kin, faze or taicyou, start from their initial values on every run.
 * kurage_col_e raises kurage_col for half a second, which other scripts can poll as a one-off
 * signal.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class score : MonoBehaviour {
	public bool b_rock;
	public bool b_rock2;
	public bool tap_action;
	public bool koukoku;
	public bool kurage_col;
	public bool cap;

	/// <summary>
	/// This field hides the inherited Object.name, so inside this class and through a score
	/// reference, name is the saved player name, not the GameObject's name.
	/// </summary>
	public string name;
	public string k_name1_1;

	//体長(時間) 稚魚から変わる長さ
	public float taicyou;
	public float chigyo = 48;
	public float taicyou_s = 1;
	public float tama_scl = 1;
	//エサの待ち時間(秒)
	public float bust_time;
	public float def_t = 30;
	public float count_t;
	public float end_bust;

	public int faze;
	public int bust_on;
	public int tutorial;
	public int henka;
	public int n_f;
	public int name_f;
	public int retun_t;
	public int baner_f;
	public int applovin_kaisu;
	public int score_point;
	public int b_score;
	public int score_kin;
	public int score_point_kakutoku;
	public int sui1_bg;
	public int suisou_s;

	//水槽
	public int suisou_max = 10;
	public int s_size = 5;
	public int m_size = 3;
	public int l_size = 2;

	public int tomo1;
	public int tomo2;
	public int tomo3;
	public int tomo4;
	public int tomo5;
	public int tomo6;
	public int tomo7;
	public int tomo8;
	public int kurage1_1_pn;
	public int kurage2_1_pn;
	public int kurage3_1_pn;
	public int kurage4_1_pn;
	public int kurage5_1_pn;
	public int kurage6_1_pn;
	public int kurage7_1_pn;
	public int kurage8_1_pn;
	public int bg1;
	public int bg2;
	public int bg3;
	public int bg4;
	public int bg5;
	public int bg6;
	public int bg7;
	public int bg8;
	public int bg9;

	//値段
	public int bg_nedan1 = 300;
	public int bg_nedan2 = 500;
	public int bg_nedan3 = 800;
	public int bg_nedan4 = 1000;
	public int bg_nedan5 = 1200;
	public int bg_nedan6 = 1500;
	public int bg_nedan7 = 2000;
	public int bg_nedan8 = 2500;
	public int bg_nedan9 = 3000;
	public int k_01nprice = 500;
	public int k_02nprice = 800;
	public int k_03nprice = 1000;
	public int k_04nprice = 1500;
	public int k_05nprice = 2000;
	public int k_06nprice = 3000;
	public int k_07nprice = 4000;
	public int k_08nprice = 5000;

	public int manpuku_dosu = 100;
	public int k_syurui;
	public int why_s;
	public int red_s;
	public int blue_s;
	public int yell_s;
	public int green_s;
	public int esa_yari_max = 10;

	//色
	public int rf = 100;
	public int gf = 100;
	public int bf = 100;
	public int minf = 30;
	public int maxf = 100;

	public int s_tuch = 10;
	public int timmer_on;

	void Awake () {
		// Without this the object and every value set on it would be destroyed by the next
		// SceneManager.LoadScene.
		DontDestroyOnLoad (gameObject);
		// Subscribed once here, so s_load runs after each scene load for as long as this object
		// lives.
		SceneManager.sceneLoaded += s_load;

		// A key that was never saved reads as 0, so a new player starts with no points, no
		// backgrounds and no jellyfish.
		score_point = PlayerPrefs.GetInt ("score_point");
		b_score = PlayerPrefs.GetInt ("b_score");
		bg1 = PlayerPrefs.GetInt ("bg1");
		bg2 = PlayerPrefs.GetInt ("bg2");
		bg3 = PlayerPrefs.GetInt ("bg3");
		bg4 = PlayerPrefs.GetInt ("bg4");
		bg5 = PlayerPrefs.GetInt ("bg5");
		bg6 = PlayerPrefs.GetInt ("bg6");
		bg7 = PlayerPrefs.GetInt ("bg7");
		bg8 = PlayerPrefs.GetInt ("bg8");
		bg9 = PlayerPrefs.GetInt ("bg9");
		kurage1_1_pn = PlayerPrefs.GetInt ("kurage1_1_pn");
		kurage2_1_pn = PlayerPrefs.GetInt ("kurage2_1_pn");
		kurage3_1_pn = PlayerPrefs.GetInt ("kurage3_1_pn");
		kurage4_1_pn = PlayerPrefs.GetInt ("kurage4_1_pn");
		kurage5_1_pn = PlayerPrefs.GetInt ("kurage5_1_pn");
		kurage6_1_pn = PlayerPrefs.GetInt ("kurage6_1_pn");
		kurage7_1_pn = PlayerPrefs.GetInt ("kurage7_1_pn");
		kurage8_1_pn = PlayerPrefs.GetInt ("kurage8_1_pn");
		tomo1 = PlayerPrefs.GetInt ("tomo1");
		tomo2 = PlayerPrefs.GetInt ("tomo2");
		tomo3 = PlayerPrefs.GetInt ("tomo3");
		tomo4 = PlayerPrefs.GetInt ("tomo4");
		tomo5 = PlayerPrefs.GetInt ("tomo5");
		tomo6 = PlayerPrefs.GetInt ("tomo6");
		tomo7 = PlayerPrefs.GetInt ("tomo7");
		tomo8 = PlayerPrefs.GetInt ("tomo8");
		suisou_s = PlayerPrefs.GetInt ("suisou_s");
		sui1_bg = PlayerPrefs.GetInt ("sui1_bg");
		// The field's initial value is passed as the default, so on a first run manpuku_dosu stays
		// 100 and rf, gf and bf stay 100 rather than falling to 0 like the other keys.
		manpuku_dosu = PlayerPrefs.GetInt ("manpuku_dosu", manpuku_dosu);
		rf = PlayerPrefs.GetInt ("rf", rf);
		gf = PlayerPrefs.GetInt ("gf", gf);
		bf = PlayerPrefs.GetInt ("bf", bf);
		henka = PlayerPrefs.GetInt ("henka");
		name = PlayerPrefs.GetString ("name");
		name_f = PlayerPrefs.GetInt ("name_f");
		k_name1_1 = PlayerPrefs.GetString ("k_name1_1");
		why_s = PlayerPrefs.GetInt ("why_s");
		red_s = PlayerPrefs.GetInt ("red_s");
		blue_s = PlayerPrefs.GetInt ("blue_s");
		yell_s = PlayerPrefs.GetInt ("yell_s");
		green_s = PlayerPrefs.GetInt ("green_s");
		// This is the stage push_tuto stores as 100; a new player reads 0 here.
		tutorial = PlayerPrefs.GetInt ("tutorial");
	}

	//シーンが変わったらボタンのロックを外す
	void s_load (Scene scene, LoadSceneMode mode) {
		// Both locks are cleared here and nowhere else in this class.
		b_rock = false;
		b_rock2 = false;
	}

	//背景が変わったらクラゲの色を一度だけ変える
	public void kurage_col_e () {
		kurage_col = true;
		// Invoke finds the method by its name string, so renaming kurage_col_f stops the reset
		// without any compile error. Calling this twice within 0.5 s queues two resets, and the
		// first one ends the window 0.5 s after the first call.
		Invoke ("kurage_col_f", 0.5f);
	}

	void kurage_col_f () {
		kurage_col = false;
	}
}
