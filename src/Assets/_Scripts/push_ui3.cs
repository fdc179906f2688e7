/*
 * Handles clicks on aquarium buttons and chooses the action from this GameObject's own name: add
 * one creature of a species, remove one, or return them all. Each species' count (tomoN) and
 * placed flag (kurageN_1_pn) live on the shared score component and are written to PlayerPrefs at
 * once. The tank occupancy suisou_s is saved the same way, and its label in k_k_hyouji is
 * refreshed after each change. Adding goes through dasu2, which checks a per-species cap and the
 * tank capacity before asking haichi to spawn. Removing goes through kesu and kesu2, which destroy
 * one tagged object. Clicks are ignored while score.b_rock2 is set, and a full tank sets that lock
 * itself.
 */
using UnityEngine;

public class push_ui3 : MonoBehaviour {
	private score score;
	public haichi haichi;
	public GameObject cansel_w;
	private int suisou_b;
	public GameObject open_se;
	public GameObject close_se;
	/// <summary>
	/// Holds the most recently instantiated sound-effect object; each sound call overwrites it.
	/// </summary>
	private GameObject se_i;
	public GameObject saisoku_ui;
	private bool close_f;
	public KurageDisplay k_k_hyouji;
	private Vector3 trans;
	private Vector3 rot_s;
	private int syurui;
	/// <summary>
	/// shiiku is recalculated after every add or remove attempt, while shiiku1 to shiiku8 are
	/// recalculated per species only by the return-all branch.
	/// </summary>
	public FeedingManager shiiku;
	public FeedingManager shiiku1;
	public FeedingManager shiiku2;
	public FeedingManager shiiku3;
	public FeedingManager shiiku4;
	public FeedingManager shiiku5;
	public FeedingManager shiiku6;
	public FeedingManager shiiku7;
	public FeedingManager shiiku8;
	/// <summary>
	/// Last object found by kesu2's tag search; the field keeps its value between calls.
	/// </summary>
	private GameObject del_target;
	/// <summary>
	/// Shown when an add would push occupancy past suisou_max.
	/// </summary>
	public GameObject ipai;

	// Use this for initialization
	void Start () {
		// The scene object named "score" must exist before any click, because OnClick reads this
		// reference without a check.
		score = GameObject.Find ("score").GetComponent<score> ();
	}
	
	void OnClick () {
		// b_rock2 acts as a modal lock, so while a notice such as the full-tank panel is up,
		// clicks here do nothing.
		if (!score.b_rock2) {
			name_s ();
		}
	}

	private void open_s(){
		se_i = Instantiate(open_se);
	}

	private void close_s () {
		se_i = Instantiate(close_se);
	}

	/// <summary>
	/// k_N names go to dasu, k_Nnp adds, k_Nnm removes and all_modoshi returns all; any other name
	/// does nothing.
	/// </summary>
	private void name_s () {
		if (transform.name == "k_1") {
			dasu (transform.name);
		} else if (transform.name == "k_2") {
			dasu (transform.name);
		} else if (transform.name == "k_3") {
			dasu (transform.name);
		} else if (transform.name == "k_4") {
			dasu (transform.name);
		} else if (transform.name == "k_5") {
			dasu (transform.name);
		} else if (transform.name == "k_6") {
			dasu (transform.name);
		} else if (transform.name == "k_7") {
			dasu (transform.name);
		} else if (transform.name == "k_8") {
			dasu (transform.name);
		} else if (transform.name == "k_1np") {
			// Arguments are the current count, that species' cap and its tank cost: species 1 and
			// 4 cost 1 against s_size, species 2, 3 and 7 cost 2 against m_size, and species 5, 6
			// and 8 cost 4 against l_size.
			dasu2 (transform.name,score.tomo1,score.s_size,1);
		} else if (transform.name == "k_2np") {
			dasu2 (transform.name,score.tomo2,score.m_size,2);
		} else if (transform.name == "k_3np") {
			dasu2 (transform.name,score.tomo3,score.m_size,2);
		} else if (transform.name == "k_4np") {
			dasu2 (transform.name,score.tomo4,score.s_size,1);
		} else if (transform.name == "k_5np") {
			dasu2 (transform.name,score.tomo5,score.l_size,4);
		} else if (transform.name == "k_6np") {
			dasu2 (transform.name,score.tomo6,score.l_size,4);
		} else if (transform.name == "k_7np") {
			dasu2 (transform.name,score.tomo7,score.m_size,2);
		} else if (transform.name == "k_8np") {
			dasu2 (transform.name,score.tomo8,score.l_size,4);
		} else if (transform.name == "k_1nm") {
			// Each removal size must match the cost used when adding the same species, or suisou_s
			// drifts away from the real occupancy.
			kesu (transform.name,1);
		} else if (transform.name == "k_2nm") {
			kesu (transform.name,2);
		} else if (transform.name == "k_3nm") {
			kesu (transform.name,2);
		} else if (transform.name == "k_4nm") {
			kesu (transform.name,1);
		} else if (transform.name == "k_5nm") {
			kesu (transform.name,4);
		} else if (transform.name == "k_6nm") {
			kesu (transform.name,4);
		} else if (transform.name == "k_7nm") {
			kesu (transform.name,2);
		} else if (transform.name == "k_8nm") {
			kesu (transform.name,4);
		} else if (transform.name == "all_modoshi") {
			// Each block zeroes the count, destroys every object with that species' tag, marks the
			// species unplaced (1) and recalculates its own FeedingManager.
			if (score.kurage1_1_pn == 2) {
				score.tomo1 = 0;
				PlayerPrefs.SetInt ("tomo1", score.tomo1);
				var all1 = GameObject.FindGameObjectsWithTag ("tomo1");
				foreach (var kura1 in all1) {
					Destroy (kura1);
				}
				score.kurage1_1_pn = 1;
				PlayerPrefs.SetInt ("kurage1_1_pn", 1);
				shiiku1.keisan ();
			}
			if (score.kurage2_1_pn == 2) {
				score.tomo2 = 0;
				PlayerPrefs.SetInt ("tomo2", score.tomo2);
				var all1 = GameObject.FindGameObjectsWithTag ("tomo2");
				foreach (var kura1 in all1) {
					Destroy (kura1);
				}
				score.kurage2_1_pn = 1;
				PlayerPrefs.SetInt ("kurage2_1_pn", 1);
				shiiku2.keisan ();
			}
			if (score.kurage3_1_pn == 2) {
				score.tomo3 = 0;
				PlayerPrefs.SetInt ("tomo3", score.tomo3);
				var all1 = GameObject.FindGameObjectsWithTag ("tomo3");
				foreach (var kura1 in all1) {
					Destroy (kura1);
				}
				score.kurage3_1_pn = 1;
				PlayerPrefs.SetInt ("kurage3_1_pn", 1);
				shiiku3.keisan ();
			}
			if (score.kurage4_1_pn == 2) {
				score.tomo4 = 0;
				PlayerPrefs.SetInt ("tomo4", score.tomo4);
				var all1 = GameObject.FindGameObjectsWithTag ("tomo4");
				foreach (var kura1 in all1) {
					Destroy (kura1);
				}
				score.kurage4_1_pn = 1;
				PlayerPrefs.SetInt ("kurage4_1_pn", 1);
				shiiku4.keisan ();
			}
			if (score.kurage5_1_pn == 2) {
				score.tomo5 = 0;
				PlayerPrefs.SetInt ("tomo5", score.tomo5);
				var all1 = GameObject.FindGameObjectsWithTag ("tomo5");
				foreach (var kura1 in all1) {
					Destroy (kura1);
				}
				score.kurage5_1_pn = 1;
				PlayerPrefs.SetInt ("kurage5_1_pn", 1);
				shiiku5.keisan ();
			}
			if (score.kurage6_1_pn == 2) {
				score.tomo6 = 0;
				PlayerPrefs.SetInt ("tomo6", score.tomo6);
				var all1 = GameObject.FindGameObjectsWithTag ("tomo6");
				foreach (var kura1 in all1) {
					Destroy (kura1);
				}
				score.kurage6_1_pn = 1;
				PlayerPrefs.SetInt ("kurage6_1_pn", 1);
				shiiku6.keisan ();
			}
			if (score.kurage7_1_pn == 2) {
				score.tomo7 = 0;
				PlayerPrefs.SetInt ("tomo7", score.tomo7);
				var all1 = GameObject.FindGameObjectsWithTag ("tomo7");
				foreach (var kura1 in all1) {
					Destroy (kura1);
				}
				score.kurage7_1_pn = 1;
				PlayerPrefs.SetInt ("kurage7_1_pn", 1);
				shiiku7.keisan ();
			}
			if (score.kurage8_1_pn == 2) {
				score.tomo8 = 0;
				PlayerPrefs.SetInt ("tomo8", score.tomo8);
				var all1 = GameObject.FindGameObjectsWithTag ("tomo8");
				foreach (var kura1 in all1) {
					Destroy (kura1);
				}
				score.kurage8_1_pn = 1;
				PlayerPrefs.SetInt ("kurage8_1_pn", 1);
				shiiku8.keisan ();
			}
			// Occupancy is set to 0 outright instead of being reduced by each cleared species'
			// cost.
			score.suisou_s = 0;
			PlayerPrefs.SetInt ("suisou_s", 0);
			k_k_hyouji.suisou_l.text = score.suisou_s.ToString ();
		}
	}
	// Update is called once per frame
	void Update () {
		
	}
	/// <summary>
	/// Plays the close sound and destroys one object carrying the tag, the last one the search
	/// returned. It then recalculates shiiku and subtracts size from occupancy; for example,
	/// occupancy 7 minus a cost-4 species leaves 3.
	/// </summary>
	void kesu2(string tagn,int size){
		close_s ();

		GameObject[] targets = GameObject.FindGameObjectsWithTag (tagn);
		foreach (GameObject target in targets) {
			del_target = target;
		}
		Destroy (del_target);
		shiiku.keisan ();
		score.suisou_s = score.suisou_s - size;
		PlayerPrefs.SetInt ("suisou_s", score.suisou_s);
		k_k_hyouji.suisou_l.text = score.suisou_s.ToString ();
	}
	/// <summary>
	/// Removes one creature only if that species' count is above zero. Otherwise nothing happens:
	/// no sound plays and occupancy stays unchanged. When the count reaches 0, the placed flag goes
	/// back to 1.
	/// </summary>
	void kesu(string k_name,int size){
		if (k_name == "k_1nm" && score.tomo1 > 0) {
			score.tomo1 = score.tomo1 - 1;
			PlayerPrefs.SetInt ("tomo1", score.tomo1);
			if (score.tomo1 == 0) {
				score.kurage1_1_pn = 1;
				PlayerPrefs.SetInt ("kurage1_1_pn", 1);
			}
			kesu2 ("tomo1",size);
		} else if (k_name == "k_2nm" && score.tomo2 > 0) {
			score.tomo2 = score.tomo2 - 1;
			PlayerPrefs.SetInt ("tomo2", score.tomo2);
			if (score.tomo2 == 0) {
				score.kurage2_1_pn = 1;
				PlayerPrefs.SetInt ("kurage2_1_pn", 1);
			}
			kesu2 ("tomo2",size);
		} else if (k_name == "k_3nm" && score.tomo3 > 0) {
			score.tomo3 = score.tomo3 - 1;
			PlayerPrefs.SetInt ("tomo3", score.tomo3);
			if (score.tomo3 == 0) {
				score.kurage3_1_pn = 1;
				PlayerPrefs.SetInt ("kurage3_1_pn", 1);
			}
			kesu2 ("tomo3",size);
		} else if (k_name == "k_4nm" && score.tomo4 > 0) {
			score.tomo4 = score.tomo4 - 1;
			PlayerPrefs.SetInt ("tomo4", score.tomo4);
			if (score.tomo4 == 0) {
				score.kurage4_1_pn = 1;
				PlayerPrefs.SetInt ("kurage4_1_pn", 1);
			}
			kesu2 ("tomo4",size);
		} else if (k_name == "k_5nm" && score.tomo5 > 0) {
			score.tomo5 = score.tomo5 - 1;
			PlayerPrefs.SetInt ("tomo5", score.tomo5);
			if (score.tomo5 == 0) {
				score.kurage5_1_pn = 1;
				PlayerPrefs.SetInt ("kurage5_1_pn", 1);
			}
			kesu2 ("tomo5",size);
		} else if (k_name == "k_6nm" && score.tomo6 > 0) {
			score.tomo6 = score.tomo6 - 1;
			PlayerPrefs.SetInt ("tomo6", score.tomo6);
			if (score.tomo6 == 0) {
				score.kurage6_1_pn = 1;
				PlayerPrefs.SetInt ("kurage6_1_pn", 1);
			}
			kesu2 ("tomo6",size);
		} else if (k_name == "k_7nm" && score.tomo7 > 0) {
			score.tomo7 = score.tomo7 - 1;
			PlayerPrefs.SetInt ("tomo7", score.tomo7);
			if (score.tomo7 == 0) {
				score.kurage7_1_pn = 1;
				PlayerPrefs.SetInt ("kurage7_1_pn", 1);
			}
			kesu2 ("tomo7",size);
		} else if (k_name == "k_8nm" && score.tomo8 > 0) {
			score.tomo8 = score.tomo8 - 1;
			PlayerPrefs.SetInt ("tomo8", score.tomo8);
			if (score.tomo8 == 0) {
				score.kurage8_1_pn = 1;
				PlayerPrefs.SetInt ("kurage8_1_pn", 1);
			}
			kesu2 ("tomo8",size);
		}
	}
	/// <summary>
	/// h1 is the current count and h2 the cap. Below the cap, the add goes ahead only if occupancy
	/// plus size fits within suisou_max. For example, occupancy 9, max 10 and cost 2 give 11, so
	/// ipai opens and b_rock2 blocks further clicks.
	/// </summary>
	void dasu2(string k_name , int h1 , int h2, int size){
		if (h1 < h2) {
			if (score.suisou_s + size <= score.suisou_max) {
				if (k_name == "k_1np") {
					score.tomo1 = score.tomo1 + 1;
					PlayerPrefs.SetInt ("tomo1", score.tomo1);
					score.kurage1_1_pn = 2;
					PlayerPrefs.SetInt ("kurage1_1_pn", 2);
					// Passes the species number, 1 to 8, so haichi spawns the matching creature.
					haichi.haichi_k3 (1);
				} else if (k_name == "k_2np") {
					score.tomo2 = score.tomo2 + 1;
					PlayerPrefs.SetInt ("tomo2", score.tomo2);
					score.kurage2_1_pn = 2;
					PlayerPrefs.SetInt ("kurage2_1_pn", 2);
					haichi.haichi_k3 (2);
				} else if (k_name == "k_3np") {
					score.tomo3 = score.tomo3 + 1;
					PlayerPrefs.SetInt ("tomo3", score.tomo3);
					score.kurage3_1_pn = 2;
					PlayerPrefs.SetInt ("kurage3_1_pn", 2);
					haichi.haichi_k3 (3);
				} else if (k_name == "k_4np") {
					score.tomo4 = score.tomo4 + 1;
					PlayerPrefs.SetInt ("tomo4", score.tomo4);
					score.kurage4_1_pn = 2;
					PlayerPrefs.SetInt ("kurage4_1_pn", 2);
					haichi.haichi_k3 (4);
				} else if (k_name == "k_5np") {
					score.tomo5 = score.tomo5 + 1;
					PlayerPrefs.SetInt ("tomo5", score.tomo5);
					score.kurage5_1_pn = 2;
					PlayerPrefs.SetInt ("kurage5_1_pn", 2);
					haichi.haichi_k3 (5);
				} else if (k_name == "k_6np") {
					score.tomo6 = score.tomo6 + 1;
					score.kurage6_1_pn = 2;
					PlayerPrefs.SetInt ("kurage6_1_pn", 2);
					PlayerPrefs.SetInt ("tomo6", score.tomo6);
					haichi.haichi_k3 (6);
				} else if (k_name == "k_7np") {
					score.tomo7 = score.tomo7 + 1;
					PlayerPrefs.SetInt ("tomo7", score.tomo7);
					score.kurage7_1_pn = 2;
					PlayerPrefs.SetInt ("kurage7_1_pn", 2);
					haichi.haichi_k3 (7);
				} else if (k_name == "k_8np") {
					score.tomo8 = score.tomo8 + 1;
					PlayerPrefs.SetInt ("tomo8", score.tomo8);
					score.kurage8_1_pn = 2;
					PlayerPrefs.SetInt ("kurage8_1_pn", 2);
					haichi.haichi_k3 (8);
				}

				// Occupancy grows by the species' cost here, and kesu2 subtracts the same amount
				// on removal.
				score.suisou_s = score.suisou_s + size;
				PlayerPrefs.SetInt ("suisou_s", score.suisou_s);
				k_k_hyouji.suisou_l.text = score.suisou_s.ToString ();
			} else {
				ipai.SetActive (true);
				score.b_rock2 = true;
			}
		}
		// Runs on every path, including when the cap or the capacity blocks the add.
		shiiku.keisan ();
	}
	void dasu (string k_name){
	}
	void d_kei(int suji){
		
	}

	void saisoku_w(){
		score.b_rock = true;
		saisoku_ui.SetActive (true);
	}
	void can_w () {
		close_s ();
		score.b_rock2 = true;
		cansel_w.SetActive (true);
	}
}
