/*
 * Builds and drives the aquarium scene. Start picks the background from score.sui1_bg and spawns
 * the main fish, one of two prefabs chosen by comparing score.taicyou with score.chigyo. Outside
 * the early tutorial steps it also spawns companion jellyfish per kind, then syncs the bait
 * buttons. Shared progress lives on the component of the object named "score", and several flags
 * are written to PlayerPrefs. Update scales the main fish and swaps it for the alternate prefab
 * once taicyou passes chigyo. It also turns a short press and release into a tap on the nearest
 * "Player"-tagged object. UI calls the public methods for tutorial panels, timers and bait spawns.
 */
using UnityEngine;
using System.Collections;

public class haichi : MonoBehaviour {
	
	public GameObject ArowanaPrefab;
	public GameObject ArowanaAltPrefab;
	
	public GameObject JellyfishPrefab1;
	public GameObject JellyfishPrefab2;
	public GameObject JellyfishPrefab3;
	public GameObject JellyfishPrefab4;
	public GameObject JellyfishPrefab5;
	public GameObject JellyfishPrefab6;
	public GameObject JellyfishPrefab7;
	public GameObject JellyfishPrefab8;
	
	public GameObject BackgroundPrefab1;
	public GameObject BackgroundPrefab2;
	public GameObject BackgroundPrefab3;
	public GameObject BackgroundPrefab4;
	public GameObject BackgroundPrefab5;
	public GameObject BackgroundPrefab6;
	public GameObject BackgroundPrefab7;
	public GameObject BackgroundPrefab8;
	public GameObject BackgroundPrefab9;
	public GameObject BackgroundPrefab10;
	GameObject bg_i;
	public GameObject tuch_eff;

	int k_kazu;
	GameObject obj_i;
	/// <summary>
	/// The current main fish: haichi_start replaces it, DestroyArowana removes it and Update scales
	/// it.
	/// </summary>
	GameObject obj_arowana;
	float ran_transx;
	float ran_transy;
	float ran_transz;
	Rigidbody rb;
	
	float ran_torqx;
	float ran_torqy;
	float ran_torqz;
	
	public fin_hani fin_hani;
	
	/// <summary>
	/// True from an accepted press until release, or until ClickOff runs 0.4 s later; only a
	/// release while it is true counts as a tap.
	/// </summary>
	bool isClick;
	
	Vector3 touchEndPos;
	
	GameObject kurage_target;
	Ray ray;
	RaycastHit hit;
	
	score score;
	
	bool score_col;
	GameObject score_t_i;
	
	public GameObject kounyu_panel;
	public UILabel count;
	
	public GameObject gagi;
	public GameObject BaitRight;
	public GameObject BaitLeft;
	
	public GameObject timmer;
	
	public GameObject timmer_off;
	
	public GameObject BaitObject;
	
	public GameObject tuto1;
	
	public GameObject tuto2;
	
	public GameObject tuto2y;
	
	public GameObject tuto3y;
	
	public GameObject tuto3;
	
	public GameObject tuto4y;

	public GameObject tuto6;
	
	public GameObject tuto6y;
	
	public GameObject tuto7;
	
	public GameObject tuto8;
	
	public GameObject tuto8y;
	
	public GameObject tuto9;
	
	public GameObject tuto9y;
	
	public GameObject tuto10;
	
	public GameObject ConMenu;
	
	public GameObject TapSound;
	GameObject esa_r_i;
	GameObject esa_l_i;
	
	public GameObject cap_b;
	
	GameObject se_i;

	public tes_timer2 tes_timer2;
	public ui_col ui_col;
	public bool label_col;
	
	public tes_timer3 tes_timer3;
	
	/// <summary>
	/// Counts bust_on calls whose 2 s delay has elapsed; timmer_eff sets it back to 0.
	/// </summary>
	public int bust_on_h;
	
	/// <summary>
	/// Per-kind counts of jellyfish spawned so far by the running haichi_kt chain; each is reset to
	/// 0 when its chain finishes.
	/// </summary>
	int hukusu1;
	int hukusu2;
	int hukusu3;
	int hukusu4;
	int hukusu5;
	int hukusu6;
	int hukusu7;
	int hukusu8;
	
	public GameObject water_se;
	GameObject water_se_i;

	public push_ui push_ui;

	public GameObject BaitWhy;
	public GameObject esa_red;
	public GameObject esa_blue;
	public GameObject esa_yell;
	public GameObject esa_green;

	public GameObject BaitWhyOn;
	public GameObject BaitWhyOff;
	public GameObject esa_red_by;
	public GameObject esa_red_bn;
	public GameObject esa_blue_by;
	public GameObject esa_blue_bn;
	public GameObject esa_yell_by;
	public GameObject esa_yell_bn;
	public GameObject esa_green_by;
	public GameObject esa_green_bn;
	public UILabel BaitRedLabel;
	public UILabel BaitWhyLabel;
	public UILabel BaitBlueLabel;
	public UILabel BaitGreenLabel;
	public UILabel BaitYellowLabel;

	public UILabel esa_max_r;
	public UILabel esa_max_w;
	public UILabel esa_max_b;
	public UILabel esa_max_g;
	public UILabel esa_max_y;

	public GameObject BaitPanel;
	
	/// <summary>
	/// Set to 1 once a main fish is spawned, which turns on the scaling step in Update.
	/// </summary>
	public int scal_on;
	
	public GameObject shibou_ui;
	public bool BaitInProgress;
	
	void Start () {
		Input.multiTouchEnabled = false;
		// Everything below reads this score component, so it must be fetched first.
		score = GameObject.Find("score").GetComponent<score>();

		esa_max_r.text = score.esa_yari_max.ToString();
		esa_max_w.text = score.esa_yari_max.ToString();
		esa_max_b.text = score.esa_yari_max.ToString();
		esa_max_g.text = score.esa_yari_max.ToString();
		esa_max_y.text = score.esa_yari_max.ToString();
		
		// Each scene load restarts bust_time from def_t.
		score.bust_time = score.def_t;
		
		// Restores the flag that timmer_on() and timmer_eff() save.
		score.timmer_on = PlayerPrefs.GetInt("timmer_on");
		
		//背景制御
		h_haichi();
		
		//チュートリアル
		if(score.tutorial == 0){
			//0が最初
			haichi_senbatu();
			// At tutorial step 0 only the main fish is spawned, and the first panel appears after
			// 0.7 s.
			Invoke("tuto1m",0.7f);
		}else if(score.tutorial == 4){
			//強にタッチ
			haichi_senbatu();
			// Step 4 resumes at the touch panels; no companions are spawned here.
			tuto8.SetActive(true);
			tuto8y.SetActive(true);
		}else{
			// Every other step spawns the main fish and then the companion jellyfish.
			haichi_senbatu();
			haichi_senbatu2();
		}

		//エサ
		esa_keisan();
	}
	
	/// <summary>
	/// The null check lets this run when no main fish exists.
	/// </summary>
	public void DestroyArowana(){
		if(obj_arowana != null){
			Destroy(obj_arowana);
		}
	}

	public void RefreshRedLabel(){
		BaitRedLabel.text = score.red_s.ToString();
	}
	public void RefreshYellowLabel(){
		BaitYellowLabel.text = score.yell_s.ToString();
	}
	public void RefreshBlueLabel(){
		BaitBlueLabel.text = score.blue_s.ToString();
	}
	public void RefreshWhyLabel(){
		BaitWhyLabel.text = score.why_s.ToString();
	}
	public void RefreshGreenLabel(){
		BaitGreenLabel.text = score.green_s.ToString();
	}


	/// <summary>
	/// For each bait kind, a count of 0 shows the "bn" object and hides "by", a positive count does
	/// the reverse, and a negative count leaves both as they were. The five count labels are
	/// refreshed afterwards. Fetching score again lets this run before Start has.
	/// </summary>
	public void esa_keisan(){
		score = GameObject.Find("score").GetComponent<score>();
		if(score.why_s == 0){
			BaitWhyOn.SetActive(false);
			BaitWhyOff.SetActive(true);
		}else if(score.why_s > 0){
			BaitWhyOn.SetActive(true);
			BaitWhyOff.SetActive(false);
		}

		if(score.red_s == 0){
			esa_red_by.SetActive(false);
			esa_red_bn.SetActive(true);
		}else if(score.red_s > 0){
			esa_red_by.SetActive(true);
			esa_red_bn.SetActive(false);
		}

		if(score.blue_s == 0){
			esa_blue_by.SetActive(false);
			esa_blue_bn.SetActive(true);
		}else if(score.blue_s > 0){
			esa_blue_by.SetActive(true);
			esa_blue_bn.SetActive(false);
		}

		if(score.yell_s == 0){
			esa_yell_by.SetActive(false);
			esa_yell_bn.SetActive(true);
		}else if(score.yell_s > 0){
			esa_yell_by.SetActive(true);
			esa_yell_bn.SetActive(false);
		}

		if(score.green_s == 0){
			esa_green_by.SetActive(false);
			esa_green_bn.SetActive(true);
		}else if(score.green_s > 0){
			esa_green_by.SetActive(true);
			esa_green_bn.SetActive(false);
		}

		RefreshRedLabel();
		RefreshBlueLabel();
		RefreshYellowLabel();
		RefreshWhyLabel();
		RefreshGreenLabel();

	}

	/// <summary>
	/// Destroys the given object after the given number of seconds; it must be run as a coroutine.
	/// </summary>
	IEnumerator dest(GameObject mode,float time)
	{
		yield return new WaitForSeconds(time);
		Destroy(mode);
	}
	/// <summary>
	/// Each call spawns a new tap-sound object, and se_i keeps only the latest one.
	/// </summary>
	void tap_s(){
		se_i = Instantiate(TapSound);
	}
	
	/// <summary>
	/// bust_on_h rises by one 2 s after each call, so three quick calls add 3 about 2 s later.
	/// </summary>
	public void bust_on(){
		Invoke("bust_on_h_f",2.0f);
	}
	
	void bust_on_h_f(){
		bust_on_h = bust_on_h + 1;
	}
	
	void tuto1m(){
		tuto1.SetActive(true);
	}

	public void tuto2m(){
		tuto2.SetActive(true);
		tuto2y.SetActive(true);
	}

	/// <summary>
	/// tuto2 is hidden 0.5 s after its close animation starts, at the same moment tuto3y is shown.
	/// </summary>
	public void tuto3m(){
		tuto2y.SetActive(false);
		Animator animator = tuto2.GetComponent<Animator>();
		animator.Play("close");
		StartCoroutine(fal_k(tuto2,0.5f,0));
		Invoke("tuto3c",0.5f);
	}
	
	public void tuto3c(){
		tuto3y.SetActive(true);
	}
	
	public void tuto4m(){
		tuto3.SetActive(false);
		tuto3y.SetActive(false);
		tuto4y.SetActive(true);
		// Step 4 is the value Start checks on the next load to show the touch panels.
		score.tutorial = 4;
	}
	
	
	public void tuto6m(){
		StartCoroutine(fal_k(tuto6,1.0f,1));
		StartCoroutine(fal_k(tuto6y,1.0f,1));
	}
	
	public void tuto7m(){
		tuto6y.SetActive(false);
		Animator animator = tuto6.GetComponent<Animator>();
		animator.Play("close");
		// Unlocking b_rock is what lets Update accept presses and taps.
		score.b_rock = false;
		StartCoroutine(fal_k(tuto6,0.5f,0));
		StartCoroutine(fal_k(tuto7,0.5f,1));
	}
	
	/// <summary>
	/// Update calls this after a tap at step 7 has moved the tutorial to step 8.
	/// </summary>
	public void tuto8m(){
		Animator animator = tuto7.GetComponent<Animator>();
		animator.Play("close");
		StartCoroutine(fal_k(tuto7,0.5f,0));
		StartCoroutine(fal_k(tuto8,0.5f,1));
		StartCoroutine(fal_k(tuto8y,0.5f,1));
	}
	
	public void tuto9m(){
		tuto8y.SetActive(false);
		Animator animator = tuto8.GetComponent<Animator>();
		animator.Play("close");
		StartCoroutine(fal_k(tuto8,0.5f,0));
		StartCoroutine(fal_k(tuto9y,0.5f,1));
	}
	
	public void tuto9on(){
		tuto9.SetActive(true);
		tuto9y.SetActive(false);
	}
	
	public void tuto9mm(){
		tuto9.SetActive(false);
	}
	
	public void tuto10m(){
		tuto10.SetActive(true);
	}
	
	/// <summary>
	/// After the delay, bo 0 hides the object and any other value shows it.
	/// </summary>
	IEnumerator fal_k(GameObject fal,float time,int bo){
		yield return new WaitForSeconds(time);
		if(bo == 0){
			fal.SetActive(false);
		}else{
			fal.SetActive(true);
		}
	}

	/// <summary>
	/// score.sui1_bg 0–9 maps to BackgroundPrefab1–10; for example 3 gives BackgroundPrefab4. Any
	/// other value changes nothing, not even label_col or the current background.
	/// </summary>
	public void h_haichi(){
		
		h_h_c(score.sui1_bg);
	}
	
	void h_h_c(int bgn){
		
		if(bgn == 0){
			ui_col.change_h();
			label_col = false;
			h_v(BackgroundPrefab1);
		}else if (bgn == 1){
			ui_col.change_h();
			label_col = false;
			h_v(BackgroundPrefab2);
		}else if(bgn == 2){
			ui_col.change_h();
			label_col = false;
			h_v(BackgroundPrefab3);
		}else if(bgn == 3){
			ui_col.change_h();
			label_col = false;
			h_v(BackgroundPrefab4);
		}else if(bgn == 4){
			ui_col.change_h();
			label_col = false;
			h_v(BackgroundPrefab5);
		}else if(bgn == 5){
			ui_col.change_h();
			label_col = false;
			h_v(BackgroundPrefab6);
		}else if(bgn == 6){
			ui_col.change_h();
			label_col = false;
			h_v(BackgroundPrefab7);
		}else if(bgn == 7){
			ui_col.change_h();
			label_col = false;
			h_v(BackgroundPrefab8);
		}else if(bgn == 8){
			ui_col.change_h();
			label_col = false;
			h_v(BackgroundPrefab9);
		}else if(bgn == 9){
			ui_col.change_h();
			label_col = false;
			h_v(BackgroundPrefab10);
		}

	}
	
	/// <summary>
	/// Every "bg"-tagged object is destroyed before the new one is made, so only the new background
	/// is left once Unity carries out the destroys at the end of the frame.
	/// </summary>
	void h_v(GameObject o1){
		foreach(GameObject o in GameObject.FindGameObjectsWithTag("bg")){
			Destroy(o);
		}
		bg_i = Instantiate(o1);
	}
	
	/// <summary>
	/// The flag is cleared in memory and in PlayerPrefs before time_serch runs.
	/// </summary>
	public void esaon(){
		tes_timer3.t_timer_on_m = 0;
		PlayerPrefs.SetInt("t_timer_on_m",0);
		tes_timer3.time_serch();
	}
	
	
	/// <summary>
	/// Turns the timer off. It resets both timer flags, the bust counter and bust_time, saves both
	/// flags, and shows the bait object in place of the timer.
	/// </summary>
	public void timmer_eff(){
		score.timmer_on = 0;
		bust_on_h = 0;
		score.bust_time = score.def_t;
		tes_timer2.t_timer_on = 0;
		PlayerPrefs.SetInt("t_timer_on",tes_timer2.t_timer_on);
		PlayerPrefs.SetInt("timmer_on",score.timmer_on);
		BaitObject.SetActive(true);
		timmer.SetActive(false);
		timmer_off.SetActive(true);
	}
	
	/// <summary>
	/// Does the reverse of timmer_eff: it saves the flag as 1, hides the bait panel and object,
	/// shows the timer and runs tes_timer2.time_serch.
	/// </summary>
	public void timmer_on(){
		score.timmer_on = 1;
		PlayerPrefs.SetInt("timmer_on",score.timmer_on);
		BaitPanel.SetActive(false);
		timmer.SetActive(true);
		tes_timer2.time_serch();
		BaitObject.SetActive(false);
		timmer_off.SetActive(false);
	}
	
	void count_d(){
	}
	
	public void kurage_score(){
		
	}

	public void SpawnBait(int syurui){
		StartCoroutine(haichi_esa (syurui));
	}
	
	/// <summary>
	/// syurui 1–5 picks BaitWhy, red, blue, yellow or green. Nothing yields before the end, so all
	/// of this runs inside the StartCoroutine call in SpawnBait.
	/// </summary>
	IEnumerator haichi_esa(int syurui){
		
		#region カーブエサ
		if(syurui == 1){
			obj_i = Instantiate(BaitWhy);
		}else if(syurui == 2){
			obj_i = Instantiate(esa_red);
		}else if(syurui == 3){
			obj_i = Instantiate(esa_blue);
		}else if(syurui == 4){
			obj_i = Instantiate(esa_yell);
		}else if(syurui == 5){
			obj_i = Instantiate(esa_green);
		}

		//エサ用の計算
		esa_keisan();

		// The bait drops from y 6 at a random x and z, tilted at random by up to 90° on each axis.
		ran_transx = Random.Range(7f,-7f);
		ran_transy = 6;
		ran_transz = Random.Range(-2,3.3f);
		ran_torqx = Random.Range(0f,90f);
		ran_torqy = Random.Range(0f,90f);
		ran_torqz = Random.Range(0f,90f);
		obj_i.transform.position = new Vector3(ran_transx,ran_transy,ran_transz);
		obj_i.transform.rotation = Quaternion.Euler(ran_torqx,ran_torqy,ran_torqz);
		CreatureAi kurage_ai = obj_i.GetComponent<CreatureAi>();
		Animator anim = obj_i.GetComponent<Animator> ();
		// Each instance gets its own animation speed between 0.4 and 1.0.
		anim.speed = Random.Range(0.4f,1.0f);
		#endregion
		
		water_se_i = Instantiate(water_se);
		// The water sound is spawned just before suisou_ire starts the bait's CreatureAi.
		kurage_ai.suisou_ire();
		
		yield return (0);
	}
	
	
	//一体ずつ生成
	public void haichi_senbatu (){
		
		// If taicyou is below chigyo the fish is ArowanaPrefab. If it is equal or above,
		// ArowanaAltPrefab is used and henka 1 is saved so Update does not swap again. Example:
		// taicyou 5 and chigyo 5 give the alt prefab.
		if(score.taicyou < score.chigyo){
			StartCoroutine(haichi_k (ArowanaPrefab));
		}else{
			score.henka = 1;
			PlayerPrefs.SetInt("henka",score.henka);
			StartCoroutine(haichi_k (ArowanaAltPrefab));
		}
		
	}
	
	/// <summary>
	/// Each kind N whose kurageN_1_pn is 2 gets score.tomoN jellyfish made from JellyfishPrefabN.
	/// </summary>
	void haichi_senbatu2 (){
		if(score.kurage1_1_pn == 2){
			StartCoroutine(haichi_kt (score.tomo1,1));
		}
		if(score.kurage2_1_pn == 2){
			StartCoroutine(haichi_kt (score.tomo2,2));
		}
		if(score.kurage3_1_pn == 2){
			StartCoroutine(haichi_kt (score.tomo3,3));
		}
		if(score.kurage4_1_pn == 2){
			StartCoroutine(haichi_kt (score.tomo4,4));
		}
		if(score.kurage5_1_pn == 2){
			StartCoroutine(haichi_kt (score.tomo5,5));
		}
		if(score.kurage6_1_pn == 2){
			StartCoroutine(haichi_kt (score.tomo6,6));
		}
		if(score.kurage7_1_pn == 2){
			StartCoroutine(haichi_kt (score.tomo7,7));
		}
		if(score.kurage8_1_pn == 2){
			StartCoroutine(haichi_kt (score.tomo8,8));
		}
	}
	
	
	
	/// <summary>
	/// The parameter is the prefab to spawn, and it hides the k_kazu field.
	/// </summary>
	IEnumerator haichi_k(GameObject k_kazu){
		
		ran_transx = Random.Range(-4f,4f);
		ran_transy = Random.Range(3f,2f);
		ran_transz = Random.Range(0,0);
		
		ran_torqx = Random.Range(0f,90f);
		ran_torqy = Random.Range(0f,90f);
		ran_torqz = Random.Range(0f,90f);

		obj_arowana = Instantiate(k_kazu);
		obj_arowana.transform.position = new Vector3(ran_transx,ran_transy,ran_transz);
		// With manpuku_dosu 0 the fish gets a fixed rotation and f_move_on keeps its prefab value;
		// otherwise the rotation is random and f_move_on is set to true.
		if(score.manpuku_dosu == 0){
			obj_arowana.transform.rotation = Quaternion.Euler(180,100,0);
		}else{
			obj_arowana.transform.rotation = Quaternion.Euler(ran_torqx,ran_torqy,ran_torqz);
		}

		scal_on = 1;
		CreatureAi kurage_ai = obj_arowana.GetComponent<CreatureAi>();
		if(score.manpuku_dosu == 0){
			
		}else{
			kurage_ai.f_move_on = true;
		}
		
		Animator anim = obj_arowana.GetComponent<Animator> ();
		anim.speed = Random.Range(0.4f,1.0f);
		
		yield return (0);
	}
	
	
	/// <summary>
	/// Spawns one jellyfish of kind syurui per call and chains itself. While k_s is above that
	/// kind's counter, it waits 0.5 s and starts again; otherwise it resets the counter. Example
	/// with k_s 3: the counter goes 1, 2, 3 over about 1 s, giving three jellyfish, then returns to
	/// 0. A k_s of 0 or less spawns nothing.
	/// </summary>
	IEnumerator haichi_kt(int k_s,int syurui){
		if(k_s > 0){
			
			ran_transx = Random.Range(-7f,7f);
			ran_transy = Random.Range(3f,2f);
			// Companions sit on the z -9.72 plane, the same z that haichi_start2 uses.
			ran_transz = -9.72f;
			
			ran_torqx = Random.Range(0f,90f);
			ran_torqy = Random.Range(0f,90f);
			ran_torqz = Random.Range(0f,90f);
			
			if(syurui == 1){
				hukusu1 = hukusu1 + 1;
				obj_i = Instantiate(JellyfishPrefab1);
			}else if(syurui == 2){
				hukusu2 = hukusu2 + 1;
				obj_i = Instantiate(JellyfishPrefab2);
			}else if(syurui == 3){
				hukusu3 = hukusu3 + 1;
				obj_i = Instantiate(JellyfishPrefab3);
			}else if(syurui == 4){
				hukusu4 = hukusu4 + 1;
				obj_i = Instantiate(JellyfishPrefab4);
			}else if(syurui == 5){
				hukusu5 = hukusu5 + 1;
				obj_i = Instantiate(JellyfishPrefab5);
			}else if(syurui == 6){
				hukusu6 = hukusu6 + 1;
				obj_i = Instantiate(JellyfishPrefab6);
			}else if(syurui == 7){
				hukusu7 = hukusu7 + 1;
				obj_i = Instantiate(JellyfishPrefab7);
			}else if(syurui == 8){
				hukusu8 = hukusu8 + 1;
				obj_i = Instantiate(JellyfishPrefab8);
			}
			
			obj_i.transform.position = new Vector3(ran_transx,ran_transy,ran_transz);
			obj_i.transform.rotation = Quaternion.Euler(ran_torqx,ran_torqy,ran_torqz);
			CreatureAi kurage_ai = obj_i.GetComponent<CreatureAi>();
			kurage_ai.f_move_on = true;
			
			Animator anim = obj_i.GetComponent<Animator> ();
			anim.speed = Random.Range(0.4f,1.0f);
			
			if(syurui == 1){
				if(k_s>hukusu1){
					yield return  new WaitForSeconds(0.5f);
					StartCoroutine(haichi_kt (k_s,syurui));
				}else{
					hukusu1 = 0;
				}
			}else if(syurui == 2){
				if(k_s>hukusu2){
					yield return  new WaitForSeconds(0.5f);
					StartCoroutine(haichi_kt (k_s,syurui));
				}else{
					hukusu2 = 0;
				}
			}else if(syurui == 3){
				if(k_s>hukusu3){
					yield return  new WaitForSeconds(0.5f);
					StartCoroutine(haichi_kt (k_s,syurui));
				}else{
					hukusu3 = 0;
				}
			}else if(syurui == 4){
				if(k_s>hukusu4){
					yield return  new WaitForSeconds(0.5f);
					StartCoroutine(haichi_kt (k_s,syurui));
				}else{
					hukusu4 = 0;
				}
			}else if(syurui == 5){
				if(k_s>hukusu5){
					yield return  new WaitForSeconds(0.5f);
					StartCoroutine(haichi_kt (k_s,syurui));
				}else{
					hukusu5 = 0;
				}
			}else if(syurui == 6){
				if(k_s>hukusu6){
					yield return  new WaitForSeconds(0.5f);
					StartCoroutine(haichi_kt (k_s,syurui));
				}else{
					hukusu6 = 0;
				}
			}else if(syurui == 7){
				if(k_s>hukusu7){
					yield return  new WaitForSeconds(0.5f);
					StartCoroutine(haichi_kt (k_s,syurui));
				}else{
					hukusu7 = 0;
				}
			}else if(syurui == 8){
				if(k_s>hukusu8){
					yield return  new WaitForSeconds(0.5f);
					StartCoroutine(haichi_kt (k_s,syurui));
				}else{
					hukusu8 = 0;
				}
			}
		}
		yield return (0);
	}
	
	/// <summary>
	/// Replaces the main fish but keeps the given pose. syurui 1 gives ArowanaPrefab and 2 gives
	/// ArowanaAltPrefab, and the new fish starts with f_move_on true.
	/// </summary>
	IEnumerator haichi_start (int syurui,Vector3 trans, Vector3 rot_s){
		Destroy(obj_arowana);
		if(syurui == 1){
			obj_arowana = Instantiate(ArowanaPrefab);
		}else if(syurui == 2){
			obj_arowana = Instantiate(ArowanaAltPrefab);
		}
		obj_arowana.transform.position = trans;
		obj_arowana.transform.rotation = Quaternion.Euler(rot_s);
		CreatureAi kurage_ai = obj_arowana.GetComponent<CreatureAi>();
		Animator anim = obj_arowana.GetComponent<Animator> ();
		anim.speed = Random.Range(0.4f,1.0f);
		
		kurage_ai.f_move_on = true;
		yield return (0);
	}
	
	/// <summary>
	/// Drops one jellyfish of kind 1–8 from y 6 near the centre (x within ±1.6), with its collider
	/// made a trigger.
	/// </summary>
	IEnumerator haichi_start2 (int syurui){
		
		print("koko3");

		if(syurui == 1){
			obj_i = Instantiate(JellyfishPrefab1);
		}else if(syurui == 2){
			obj_i = Instantiate(JellyfishPrefab2);
		}else if(syurui == 3){
			obj_i = Instantiate(JellyfishPrefab3);
		}else if(syurui == 4){
			obj_i = Instantiate(JellyfishPrefab4);
		}else if(syurui == 5){
			obj_i = Instantiate(JellyfishPrefab5);
		}else if(syurui == 6){
			obj_i = Instantiate(JellyfishPrefab6);
		}else if(syurui == 7){
			obj_i = Instantiate(JellyfishPrefab7);
		}else if(syurui == 8){
			obj_i = Instantiate(JellyfishPrefab8);
		}

		obj_i.GetComponent<SphereCollider>().isTrigger = true;

		ran_transx = Random.Range(-1.6f,1.6f);
		ran_transy = 6;
		ran_transz = -9.72f;
		ran_torqx = Random.Range(0f,90f);
		ran_torqy = Random.Range(0f,90f);
		ran_torqz = Random.Range(0f,90f);


		obj_i.transform.position = new Vector3(ran_transx,ran_transy,ran_transz);
		obj_i.transform.rotation = Quaternion.Euler(ran_torqx,ran_torqy,ran_torqz);
		
		CreatureAi kurage_ai = obj_i.GetComponent<CreatureAi>();
		Animator anim = obj_i.GetComponent<Animator> ();
		anim.speed = Random.Range(0.4f,1.0f);
		
		water_se_i = Instantiate(water_se);
		kurage_ai.suisou_ire();

		yield return (0);
	}
	
	/// <summary>
	/// These wrappers let outside code start the spawn coroutines.
	/// </summary>
	public void haichi_k2(int syurui,Vector3 trans, Vector3 rot_s){
		StartCoroutine(haichi_start (syurui,trans,rot_s));
	}
	public void haichi_k3(int syurui){
		StartCoroutine(haichi_start2 (syurui));
	}
	
	void Update () {
		
		// localScale follows score.taicyou_s only while it is at most 1.7; past that, the last
		// scale applied stays.
		if(scal_on == 1){
			if(obj_arowana != null && score.taicyou_s <= 1.7f){
				obj_arowana.transform.localScale = new Vector3(score.taicyou_s,score.taicyou_s,score.taicyou_s);
			}
		}
		
		// Saving henka makes the swap happen once, and the alt fish takes the old fish's position
		// and rotation. The strict > means equality does nothing here, unlike in haichi_senbatu.
		if(score.henka == 0 && score.taicyou > score.chigyo){
			score.henka = 1;
			PlayerPrefs.SetInt("henka",score.henka);
			haichi_k2(2,obj_arowana.transform.position,obj_arowana.transform.eulerAngles);
		}

		// A press counts only when fin_hani.hit_tyuu is true and input is unlocked.
		if(Input.GetKeyDown(KeyCode.Mouse0) && fin_hani.hit_tyuu && score.b_rock == false){
			ClickOn();
		}
		// A release within 0.4 s of an accepted press is a tap; CancelInvoke drops the pending
		// ClickOff.
		if(Input.GetKeyUp(KeyCode.Mouse0) && score.b_rock == false && isClick){
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			hit = new RaycastHit();
		
			CancelInvoke("ClickOff");
			isClick = false;
			// The ray reaches 50 units, and a miss gives no effect, sound or target.
			if (Physics.Raycast(ray, out hit, 50))
			{
				GameObject effect = Instantiate(tuch_eff);
				effect.transform.position = hit.point;
				// The target is the "Player"-tagged object nearest the hit point, not necessarily
				// the collider that was hit.
				kurage_target = serchTag(hit.point,"Player");
				tap_s();
				if(kurage_target != null){
					// Only at tutorial step 7 or 100 does a tap act on the creature; other steps
					// just show the effect and play the sound.
					if(score.tutorial == 7 || score.tutorial == 100)
					{
						
						CreatureAi k_ai1 = kurage_target.GetComponent<CreatureAi>();
						// An uemuki of 2 is changed to 1 before tach receives the hit point.
						if(k_ai1.uemuki == 2){
							k_ai1.uemuki = 1;
						}
						
						
						k_ai1.tach(hit.point);
						
						if(score.tutorial == 7){
							score.tutorial = 8;
							tuto8m();
						}
					}
				}
			}
		}
		
	}

	void ClickOn()
	{
		isClick = true;
		Invoke("ClickOff", 0.4f);
	}
	
	void ClickOff()
	{
		isClick = false;
	}
	
	/// <summary>
	/// Scans every object with the tag. nearDis 0 means nothing is chosen yet, so the first object
	/// is taken, then any strictly closer one replaces it. Example: distances 4, 2, 3 pick the
	/// object at 2. With no tagged objects it returns null.
	/// </summary>
	GameObject serchTag(Vector3 nowObj,string tagName){
		float tmpDis = 0;
		float nearDis = 0;
		GameObject targetObj = null;
		foreach (GameObject obj  in GameObject.FindGameObjectsWithTag(tagName)){
			tmpDis = Vector3.Distance(obj.transform.position,nowObj);
			if(nearDis == 0 || nearDis > tmpDis){
				nearDis = tmpDis;
				targetObj = obj;
			}
		}
		
		return targetObj;
	}

	/// <summary>
	/// Hides cap_b at once, and fal clears score.cap 2 s later.
	/// </summary>
	public void cap_f(){
		this.cap_b.SetActive(false);
		Invoke("fal",2.0f);
	}

	public void cap_t(){
		this.cap_b.SetActive(true);
	}

	void fal(){
		score.cap = false;
	}
}
