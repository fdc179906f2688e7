/*
 * Runs one round of the catching game. Update turns mouse input into three actions: dragging the
 * net or the bowl at a fixed height, a tap on the net that starts a scoop or releases what is
 * held, and a tap on the floor or fish that scares nearby fish. Each of the four net quadrants
 * (R1, R2, L1, L2) has a durability counter, which a self-restarting coroutine drains while its
 * Damaging flag is set. When a quadrant reaches zero it is marked Broken, hantei shows the
 * matching breakage picture, and then checks for game over. po_keisan counts catches, raises the
 * points per catch every five catches and pays combo bonuses over the bowl. Once all four
 * quadrants are broken, the round either opens the continue panel or saves the results and loads
 * the result scene.
 */
using UnityEngine;
using System.Collections;
using GoogleMobileAds.Api;

public class CatchController : MonoBehaviour {
	
	private Ray ray;
	private RaycastHit hit;
	private GameObject idou_o;
	private Vector3 tra_pos;
	/// <summary>
	/// World Y height the dragged object is held at: 1 for the net, 0.23 for the bowl.
	/// </summary>
	private float takasa;
	public GameObject poi_get_r1;
	public GameObject poi_get_r2;
	public GameObject poi_get_l1;
	public GameObject poi_get_l2;
	public GameObject owan;
	public Animator anim;
	/// <summary>
	/// True for 0.3 s after a press; a release only counts as a tap while it is still set.
	/// </summary>
	public bool isClick;
	/// <summary>
	/// Per-quadrant "holding something" flags; all four are cleared when the net is tapped while
	/// holding.
	/// </summary>
	public bool catchi_r1;
	public bool catchi_r2;
	public bool catchi_l1;
	public bool catchi_l2;
	/// <summary>
	/// Written by the relay triggers; combo bonuses in po_keisan are paid only while it is true.
	/// </summary>
	public bool InBowl;
	/// <summary>
	/// Written by SecondBowlZoneRelay; while true, a tap on the net does not start a scoop.
	/// </summary>
	public bool InBowl2;
	private Vector3 hit_pos;
	private bool h_pos_f;
	/// <summary>
	/// Empty parent created for the length of one drag, so moving it carries idou_o along.
	/// </summary>
	private GameObject null_o;
	
	public bool DamagingR1;
	public bool DamagingR2;
	public bool DamagingL1;
	public bool DamagingL2;
	/// <summary>
	/// Range 0 to 100; each drain tick removes 1, and the quadrant breaks on the tick after it
	/// reaches 0.
	/// </summary>
	public int DurabilityR1;
	public int DurabilityR2;
	public int DurabilityL1;
	public int DurabilityL2;
	/// <summary>
	/// Seconds between drain ticks; at 0.03, a full quadrant breaks after about 101 ticks, roughly
	/// three seconds.
	/// </summary>
	private float taikyu;
	public UISprite GaugeSpriteR1;
	public UISprite GaugeSpriteR2;
	public UISprite GaugeSpriteL1;
	public UISprite GaugeSpriteL2;
	/// <summary>
	/// Green and blue channel of each gauge tint; starts at 1, drops 0.01 per tick and is set to 0
	/// on breaking.
	/// </summary>
	private float dm_r1f;
	private float dm_r2f;
	private float dm_l1f;
	private float dm_l2f;
	public UILabel GaugeLabelR1;
	public UILabel GaugeLabelR2;
	public UILabel GaugeLabelL1;
	public UILabel GaugeLabelL2;
	public GameObject ResultL1Only;
	public GameObject ResultL2Only;
	public GameObject ResultR1Only;
	public GameObject ResultR2Only;
	public GameObject ResultPairLeft;
	public GameObject ResultPairRight;
	public GameObject ResultPairUp;
	public GameObject ResultPairOver;
	public GameObject ResultDiagonalLeft;
	public GameObject ResultDiagonalRight;
	public GameObject ResultTripleA;
	public GameObject ResultTripleB;
	public GameObject ResultTripleC;
	public GameObject ResultTripleD;
	public GameObject ResultAll;
	public GameObject ResultNone;
	
	public bool BrokenR1;
	public bool BrokenR2;
	public bool BrokenL1;
	public bool BrokenL2;
	public int hiki;
	public int point;
	/// <summary>
	/// Points added per catch; starts at 10 and is replaced by po_keisan on the first catch.
	/// </summary>
	private int bairitu;
	public UILabel hiki_la;
	public UILabel point_la;
	public UILabel bairitu_la;
	public GameObject g_over;
	/// <summary>
	/// Continues left; starts at 3 and drops by 1 each time the continue panel opens. At 1, the
	/// next game over goes straight to results, so a round gets two continues.
	/// </summary>
	public int koukoku_nokori;
	public UILabel bairitu_la2;
	public UILabel kukoku_nokori_la;
	/// <summary>
	/// True while the continue panel is shown; it blocks dragging and tapping in Update.
	/// </summary>
	public bool g_over_f;
	/// <summary>
	/// Blocks a second scoop until ones_f clears it 1.2 s after the first.
	/// </summary>
	public bool ones;
	private score score;
	/// <summary>
	/// Keeps g_over_syori scheduled at most once per game over, until Reset clears it.
	/// </summary>
	public bool g_o_ones;
	
	/// <summary>
	/// Input lock, set at Start during the tutorial and by the pause button.
	/// </summary>
	public bool rock_poi;
	public GameObject tuto4;
	public GameObject tuto4_y;
	public GameObject GrabSoundPrefab;
	GameObject se_i;
	GoogleMobileAdsDemoScript GoogleMobileAdsDemoScript;
	public GameObject ComboPopup2;
	public GameObject ComboPopup3;
	public GameObject ComboPopup4;
	public GameObject ComboPopup5;
	public GameObject ComboPopup6;
	public GameObject ComboPopup7;
	public GameObject ComboPopup8;
	public GameObject ComboPointsObject;
	public int ComboCount;
	public GameObject tuch_Eff;
	GameObject tuch_Eff_i;
	/// <summary>
	/// True for 0.5 s after a scoop starts, so the net cannot be dragged mid-scoop.
	/// </summary>
	bool drag;
	public GameObject pose;
	
	void Start () {
		// Multi-touch is turned off so only one touch is reported at a time.
		Input.multiTouchEnabled = false;
		DurabilityR1 = 100;
		DurabilityR2 = 100;
		DurabilityL1 = 100;
		DurabilityL2 = 100;
		taikyu = 0.03f;
		dm_r1f = 1; dm_r2f = 1; dm_l1f = 1; dm_l2f = 1;
		hiki = 0;
		point = 0;
		bairitu = 10;
		koukoku_nokori = 3;
		hiki_la.text = hiki.ToString();
		point_la.text = point.ToString();
		bairitu_la.text = bairitu.ToString();
		GaugeLabelR1.text = DurabilityR1.ToString();
		GaugeLabelR2.text = DurabilityR2.ToString();
		GaugeLabelL1.text = DurabilityL1.ToString();
		GaugeLabelL2.text = DurabilityL2.ToString();
		score = GameObject.Find("score").GetComponent<score>();
		// Any tutorial value other than 100 locks input, shows tuto4 and hides the pose button.
		if(score.tutorial != 100) {
			rock_poi = true;
			tuto4.SetActive(true);
			pose.SetActive(false);
		}
		GoogleMobileAdsDemoScript = GameObject.Find("score").GetComponent<GoogleMobileAdsDemoScript>();
		GoogleMobileAdsDemoScript.dest();

		// A value of 1 tells result_l and the retry button that a banner still has to be requested
		// and shown, once.
		score.baner_f = 1;
	}

	/// <summary>
	/// Called from hantei after any quadrant breaks, and acts only when all four durabilities are
	/// 0. In the tutorial, or with one continue left, results load after 1.5 s; CancelInvoke first
	/// keeps a single pending load even across repeated calls. Otherwise the continue panel opens
	/// after 1 s.
	/// </summary>
	void g_over_s() {
		if(DurabilityR1==0 && DurabilityR2==0 && DurabilityL1==0 && DurabilityL2==0) {
			if(score.tutorial == 100) {
				if(koukoku_nokori==1) {
					CancelInvoke("result_l");
					Invoke("result_l",1.5f);
				}
				else if(!g_o_ones) {
					g_o_ones = true;
					Invoke("g_over_syori",1.0f);
				}
			}
			else {
				CancelInvoke("result_l");
				Invoke("result_l",1.5f);
			}
		}
	}
	void g_over_syori() {
		g_over.SetActive(true);
		g_over_f = true;
		koukoku_nokori = koukoku_nokori - 1;
		kukoku_nokori_la.text = koukoku_nokori.ToString();
		bairitu_la2.text = bairitu.ToString();
	}
	
	/// <summary>
	/// Adds this round's points to the saved running total, records the catch count and the points
	/// gained, and saves a new best catch count only if it is higher. It then fades to the "result"
	/// scene over 0.3 s.
	/// </summary>
	void result_l() {
		score.score_point = score.score_point + point;
		PlayerPrefs.SetInt("score_point",score.score_point);
		score.score_kin = hiki;
		score.score_point_kakutoku = point;
		if(hiki > score.b_score) {
			score.b_score = hiki;
			PlayerPrefs.SetInt("b_score",hiki);
		}
		// Checking and clearing baner_f keeps the banner from being requested twice.
		if(score.baner_f == 1) {
			score.baner_f = 0;
			GoogleMobileAdsDemoScript.RequestBanner();
			GoogleMobileAdsDemoScript.bannerView.Show();
		}
		FadeManager.Instance.LoadLevel("result",0.3f);
	}
	
	/// <summary>
	/// Restores all four quadrants for a continue: durability, tint, flags, labels and the picture
	/// showing no breakage. hiki, point, bairitu and koukoku_nokori are left alone, so the score
	/// carries over.
	/// </summary>
	public void Reset() {
		g_o_ones = false;
		DurabilityR1 = 100;
		DurabilityR2 = 100;
		DurabilityL1 = 100;
		DurabilityL2 = 100;
		dm_r1f = 1; dm_r2f = 1; dm_l1f = 1; dm_l2f = 1;
		DamagingR1 = false;
		DamagingR2 = false;
		DamagingL1 = false;
		DamagingL2 = false;
		BrokenR1 = false;
		BrokenR2 = false;
		BrokenL1 = false;
		BrokenL2 = false;
		all_kesu();
		ResultNone.SetActive(true);
		g_over_f = false;
		GaugeLabelR1.text = DurabilityR1.ToString();
		GaugeLabelR2.text = DurabilityR2.ToString();
		GaugeLabelL1.text = DurabilityL1.ToString();
		GaugeLabelL2.text = DurabilityL2.ToString();
		GaugeSpriteR1.color = new Color(255f, dm_r1f, dm_r1f, 255f);
		GaugeSpriteR2.color = new Color(255f, dm_r2f, dm_r2f, 255f);
		GaugeSpriteL1.color = new Color(255f, dm_l1f, dm_l1f, 255f);
		GaugeSpriteL2.color = new Color(255f, dm_l2f, dm_l2f, 255f);
	}
	
	/// <summary>
	/// Called once per catch. hiki is incremented first, so the multiplier is picked from the new
	/// count. Example: the 5th catch sets hiki to 5 and bairitu to 16. The first catch already
	/// yields 13 rather than the starting 10, and from 135 catches on it stays at 90.
	/// </summary>
	public void po_keisan() {
		hiki = hiki + 1;
		if(hiki >= 0 && hiki < 5) {
			bairitu = 13;
		}
		else if(hiki >= 5 && hiki < 10) {
			bairitu = 16;
		}
		else if(hiki >= 10 && hiki < 15) {
			bairitu = 19;
		}
		else if(hiki >= 15 && hiki < 20) {
			bairitu = 21;
		}
		else if(hiki >= 20 && hiki < 25) {
			bairitu = 24;
		}
		else if(hiki >= 25 && hiki < 30) {
			bairitu = 27;
		}
		else if(hiki >= 30 && hiki < 35) {
			bairitu = 30;
		}
		else if(hiki >= 35 && hiki < 40) {
			bairitu = 33;
		}
		else if(hiki >= 40 && hiki < 45) {
			bairitu = 36;
		}
		else if(hiki >= 45 && hiki < 50) {
			bairitu = 39;
		}
		else if(hiki >= 50 && hiki < 55) {
			bairitu = 42;
		}
		else if(hiki >= 55 && hiki < 60) {
			bairitu = 45;
		}
		else if(hiki >= 60 && hiki < 65) {
			bairitu = 48;
		}
		else if(hiki >= 65 && hiki < 70) {
			bairitu = 51;
		}
		else if(hiki >= 70 && hiki < 75) {
			bairitu = 54;
		}
		else if(hiki >= 75 && hiki < 80) {
			bairitu = 57;
		}
		else if(hiki >= 80 && hiki < 85) {
			bairitu = 60;
		}
		else if(hiki >= 85 && hiki < 90) {
			bairitu = 63;
		}
		else if(hiki >= 90 && hiki < 95) {
			bairitu = 66;
		}
		else if(hiki >= 95 && hiki < 100) {
			bairitu = 69;
		}
		else if(hiki >= 100 && hiki < 105) {
			bairitu = 72;
		}
		else if(hiki >= 105 && hiki < 110) {
			bairitu = 75;
		}
		else if(hiki >= 115 && hiki < 120) {
			bairitu = 78;
		}
		else if(hiki >= 120 && hiki < 125) {
			bairitu = 81;
		}
		else if(hiki >= 125 && hiki < 130) {
			bairitu = 84;
		}
		else if(hiki >= 130 && hiki < 135) {
			bairitu = 87;
		}
		else if(hiki >= 135) {
			bairitu = 90;
		}
		
		// Combos are settled only when no quadrant holds anything. Counts 2 to 8 over the bowl add
		// 100, 200, 300, 500, 700, 1000 or 1500 and show a popup for 1 s. A count of 0 or 1, or
		// the net not being over the bowl, resets the count without a bonus.
		if(!catchi_r1 && !catchi_r2 && !catchi_l1 && !catchi_l2) {
			if(ComboCount == 0 || ComboCount == 1 || !InBowl) {
				ComboCount = 0;
			}
			else if(ComboCount == 2 && InBowl) {
				ComboCount = 0;
				ComboPopup2.SetActive(true);
				ComboPointsObject.SetActive(true);
				point = point + 100;
				StartCoroutine(c_ui_del(ComboPopup2));
			}
			else if(ComboCount == 3 && InBowl) {
				ComboCount = 0;
				ComboPopup3.SetActive(true);
				ComboPointsObject.SetActive(true);
				point = point + 200;
				StartCoroutine(c_ui_del(ComboPopup3));
			}
			else if(ComboCount == 4 && InBowl) {
				ComboCount = 0;
				ComboPopup4.SetActive(true);
				ComboPointsObject.SetActive(true);
				point = point + 300;
				StartCoroutine(c_ui_del(ComboPopup4));
			}
			else if(ComboCount == 5 && InBowl) {
				ComboCount = 0;
				ComboPopup5.SetActive(true);
				ComboPointsObject.SetActive(true);
				point = point + 500;
				StartCoroutine(c_ui_del(ComboPopup5));
			}
			else if(ComboCount == 6 && InBowl) {
				ComboCount = 0;
				ComboPopup6.SetActive(true);
				ComboPointsObject.SetActive(true);
				point = point + 700;
				StartCoroutine(c_ui_del(ComboPopup6));
			}
			else if(ComboCount == 7 && InBowl) {
				ComboCount = 0;
				ComboPopup7.SetActive(true);
				ComboPointsObject.SetActive(true);
				point = point + 1000;
				StartCoroutine(c_ui_del(ComboPopup7));
			}
			else if(ComboCount == 8 && InBowl) {
				ComboCount = 0;
				ComboPopup8.SetActive(true);
				ComboPointsObject.SetActive(true);
				point = point + 1500;
				StartCoroutine(c_ui_del(ComboPopup8));
			}
		}
		
		// Added after any bonus; e.g., the 10th catch with ComboCount 3 over the bowl adds 200 +
		// 19 = 219.
		point = point + bairitu;
		hiki_la.text = hiki.ToString();
		point_la.text = point.ToString();
		bairitu_la.text = bairitu.ToString();
	}
	
	/// <summary>
	/// Opens the 0.3 s window within which a release counts as a tap.
	/// </summary>
	void ClickOn() {
		isClick = true;
		Invoke("ClickOff",0.3f);
	}
	void ClickOff() {
		isClick = false;
	}
	
	/// <summary>
	/// The coroutine removes one point at once and repeats only while DamagingR1 is true.
	/// </summary>
	public void StartDamageR1() {
		StartCoroutine("dmr1_c");
	}
	public void StartDamageR2() {
		StartCoroutine("dmr2_c");
	}
	public void StartDamageL1() {
		StartCoroutine("dml1_c");
	}
	public void StartDamageL2() {
		StartCoroutine("dml2_c");
	}
	/// <summary>
	/// Clears every breakage picture, then shows the one that matches the broken set. Each of the
	/// 15 combinations with at least one quadrant broken has its own object; with none broken,
	/// nothing is shown. The game-over check runs afterwards, so it sees the updated Broken flags.
	/// </summary>
	void hantei() {
		all_kesu();
		if(BrokenR1 && !BrokenR2 && !BrokenL1 && !BrokenL2)
			ResultR1Only.SetActive(true);
		else if(BrokenR1 && BrokenR2 && !BrokenL1 && !BrokenL2)
			ResultPairRight.SetActive(true);
		else if(BrokenR1 && BrokenR2 && BrokenL1 && !BrokenL2)
			ResultTripleC.SetActive(true);
		else if(BrokenR1 && BrokenR2 && BrokenL1 && BrokenL2)
			ResultAll.SetActive(true);
		
		else if(!BrokenR1 && BrokenR2 && !BrokenL1 && !BrokenL2)
			ResultR2Only.SetActive(true);
		else if(!BrokenR1 && BrokenR2 && BrokenL1 && !BrokenL2)
			ResultDiagonalLeft.SetActive(true);
		else if(!BrokenR1 && BrokenR2 && BrokenL1 && BrokenL2)
			ResultTripleA.SetActive(true);
		
		else if(!BrokenR1 && !BrokenR2 && BrokenL1 && !BrokenL2)
			ResultL1Only.SetActive(true);
		else if(!BrokenR1 && !BrokenR2 && BrokenL1 && BrokenL2)
			ResultPairLeft.SetActive(true);
		
		else if(BrokenR1 && !BrokenR2 && BrokenL1 && BrokenL2)
			ResultTripleB.SetActive(true);
		
		else if(!BrokenR1 && !BrokenR2 && !BrokenL1 && BrokenL2)
			ResultL2Only.SetActive(true);
		else if(BrokenR1 && !BrokenR2 && !BrokenL1 && BrokenL2)
			ResultDiagonalRight.SetActive(true);
		else if(BrokenR1 && BrokenR2 && !BrokenL1 && BrokenL2)
			ResultTripleD.SetActive(true);
		
		else if(BrokenR1 && !BrokenR2 && BrokenL1 && !BrokenL2)
			ResultPairOver.SetActive(true);
		
		else if(!BrokenR1 && BrokenR2 && !BrokenL1 && BrokenL2)
			ResultPairUp.SetActive(true);
		
		g_over_s();
	}
	/// <summary>
	/// Hides all 16 pictures, ResultNone included; Reset turns ResultNone back on after calling
	/// this.
	/// </summary>
	void all_kesu() {
		ResultR1Only.SetActive(false);
		ResultR2Only.SetActive(false);
		ResultL1Only.SetActive(false);
		ResultL2Only.SetActive(false);
		ResultPairLeft.SetActive(false);
		ResultPairRight.SetActive(false);
		ResultPairUp.SetActive(false);
		ResultPairOver.SetActive(false);
		ResultDiagonalLeft.SetActive(false);
		ResultDiagonalRight.SetActive(false);
		ResultTripleA.SetActive(false);
		ResultTripleB.SetActive(false);
		ResultTripleC.SetActive(false);
		ResultTripleD.SetActive(false);
		ResultAll.SetActive(false);
		ResultNone.SetActive(false);
	}
	
	/// <summary>
	/// One drain tick for R1. Below 1, it pins the value to 0, stops draining, drops what the
	/// quadrant held, marks it broken and runs hantei.
	/// </summary>
	IEnumerator dmr1_c () {
		if(DurabilityR1 < 1) {
			DurabilityR1 = 0;
			DamagingR1 = false;
			catchi_r1 = false;
			dm_r1f = 0;
			BrokenR1 = true;
			hantei();
		}
		else {
			DurabilityR1 = DurabilityR1 - 1;
			dm_r1f = dm_r1f - 0.01f;
		}
		GaugeLabelR1.text = DurabilityR1.ToString();
		GaugeSpriteR1.color = new Color(255f, dm_r1f, dm_r1f, 255f);
		// After the wait, it starts a new instance of itself instead of looping, so clearing
		// DamagingR1 stops the drain at the next tick.
		yield return new WaitForSeconds(taikyu);
		if(DamagingR1)
			StartCoroutine("dmr1_c");
		else
			yield return null;
	}
	/// <summary>
	/// Same drain tick as dmr1_c, for the R2 quadrant.
	/// </summary>
	IEnumerator dmr2_c () {
		if(DurabilityR2 < 1) {
			DurabilityR2 = 0;
			DamagingR2 = false;
			catchi_r2 = false;
			dm_r2f = 0;
			BrokenR2 = true;
			hantei();
		}
		else {
			DurabilityR2 = DurabilityR2 - 1;
			dm_r2f = dm_r2f - 0.01f;
		}
		GaugeLabelR2.text = DurabilityR2.ToString();
		GaugeSpriteR2.color = new Color(255f, dm_r2f, dm_r2f, 255f);
		yield return new WaitForSeconds(taikyu);
		if(DamagingR2)
			StartCoroutine("dmr2_c");
		else
			yield return null;
	}
	/// <summary>
	/// Same drain tick as dmr1_c, for the L1 quadrant.
	/// </summary>
	IEnumerator dml1_c () {
		if(DurabilityL1 < 1) {
			DurabilityL1 = 0;
			DamagingL1 = false;
			catchi_l1 = false;
			dm_l1f = 0;
			BrokenL1 = true;
			hantei();
		}
		else {
			DurabilityL1 = DurabilityL1 - 1;
			dm_l1f = dm_l1f - 0.01f;
		}
		GaugeLabelL1.text = DurabilityL1.ToString();
		GaugeSpriteL1.color = new Color(255f, dm_l1f, dm_l1f, 255f);
		yield return new WaitForSeconds(taikyu);
		if(DamagingL1)
			StartCoroutine("dml1_c");
		else
			yield return null;
	}
	/// <summary>
	/// Same drain tick as dmr1_c, for the L2 quadrant.
	/// </summary>
	IEnumerator dml2_c () {
		if(DurabilityL2 < 1) {
			DurabilityL2 = 0;
			DamagingL2 = false;
			catchi_l2 = false;
			dm_l2f = 0;
			BrokenL2 = true;
			hantei();
		}
		else {
			DurabilityL2 = DurabilityL2 - 1;
			dm_l2f = dm_l2f - 0.01f;
		}
		GaugeLabelL2.text = DurabilityL2.ToString();
		GaugeSpriteL2.color = new Color(255f, dm_l2f, dm_l2f, 255f);
		yield return new WaitForSeconds(taikyu);
		if(DamagingL2)
			StartCoroutine("dml2_c");
		else
			yield return null;
	}
	
	void Update() {

		// On press, a raycast up to 1000 units picks what to drag. The net (tag washi2) is held at
		// height 1, and this drag is also refused during the 0.5 s drag lock. The bowl (tag owan)
		// is held at 0.23.
		if (Input.GetMouseButtonDown(0)) {
			ClickOn();
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if (Physics.Raycast(ray, out hit, 1000.0f)) {
				if (hit.collider.gameObject.transform.tag == "washi2" && !g_over_f && !rock_poi && !drag) {
					idou_o = this.gameObject;
					takasa = 1;
					StartCoroutine(DragObject(takasa));
				}
				else if(hit.collider.gameObject.transform.tag == "owan" && !g_over_f && !rock_poi) {
					idou_o = this.owan;
					takasa = 0.23f;
					StartCoroutine(DragObject(takasa));
				}
			}
		}
		// On release within the tap window, tapping the net starts a scoop if nothing is held, the
		// net is not over the second bowl and no scoop is pending. The catch colliders are enabled
		// at 0.5 s and disabled at 0.6 s, a 0.1 s catch window. The "get" animation flag is pulsed
		// for 0.1 s, and the scoop lock lifts at 1.2 s.
		if (Input.GetMouseButtonUp(0)) {

			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if (Physics.Raycast(ray, out hit, 1000.0f)) {
				if (hit.collider.gameObject.transform.tag == "washi2" && isClick && !g_over_f && !rock_poi) {
					if(!catchi_r1 && !catchi_r2 && !catchi_l1 && !catchi_l2 && !InBowl2 && !ones) {
						se_i = Instantiate(GrabSoundPrefab);
						ones = true;
						drag = true;
						Invoke("drag_off",0.5f);
						Invoke("get_col_t",0.5f);
						CancelInvoke("ones_f");
						Invoke("ones_f",1.2f);
						CancelInvoke("get_col_f");
						Invoke("get_col_f",0.6f);
						anim.SetBool("get",true);
						Invoke("get_f",0.1f);
					}
					// If something is held, all catch and Damaging flags are cleared, which stops
					// every drain loop at its next tick, and "out" is pulsed for 0.1 s. After a
					// scoop starts nothing is held, so at most one of these two blocks runs.
					if(catchi_r1 || catchi_r2 || catchi_l1 || catchi_l2) {
						catchi_r1 = false;
						catchi_r2 = false;
						catchi_l1 = false;
						catchi_l2 = false;
						DamagingR1 = false;
						DamagingR2 = false;
						DamagingL1 = false;
						DamagingL2 = false;
						anim.SetBool("out",true);
						Invoke("out_f",0.1f);
					}
				}
				else if(hit.collider.gameObject.transform.tag == "soko" && isClick && !g_over_f && !rock_poi ||
				hit.collider.gameObject.transform.tag == "kin" && isClick && !g_over_f && !rock_poi) {
					tuch_Eff_i = Instantiate(tuch_Eff);
					tuch_Eff_i.transform.position = hit.point;
					serchTag(hit.point);
				}
			}
		}
	}
	
	void drag_off() {
		drag = false;
	}
	
	/// <summary>
	/// Calls nige_f2 on every kin-tagged object within 1.6 units of the tap; each one needs a
	/// sakana_ai component.
	/// </summary>
	void serchTag(Vector3 hit_p) {
		float d_k = 0;
		GameObject[] targets = GameObject.FindGameObjectsWithTag("kin");
		foreach(GameObject target in targets) {
			d_k = Vector3.Distance(target.transform.position,hit_p);
			if(d_k < 1.6f) {

				sakana_ai sai = target.GetComponent<sakana_ai>();
				sai.nige_f2();
			}
		}
	}
	
	/// <summary>
	/// Hides the given popup and the shared points object 1 s after a combo bonus.
	/// </summary>
	IEnumerator c_ui_del(GameObject ui) {
		yield return new WaitForSeconds(1);
		ui.SetActive(false);
		ComboPointsObject.SetActive(false);
	}
	void ones_f() {
		ones = false;
	}
	public void m_move_f() {
	}
	void get_f() {
		anim.SetBool("get",false);
	}
	void out_f() {
		anim.SetBool("out",false);
	}
	/// <summary>
	/// Public so that CatchZoneRelay can forward to it.
	/// </summary>
	public void get_col_t() {
		poi_get_r1.SetActive(true);
		poi_get_r2.SetActive(true);
		poi_get_l1.SetActive(true);
		poi_get_l2.SetActive(true);
	}
	public void get_col_f() {
		poi_get_r1.SetActive(false);
		poi_get_r2.SetActive(false);
		poi_get_l1.SetActive(false);
		poi_get_l2.SetActive(false);
	}
	
	/// <summary>
	/// Runs once per frame while the button is held. It takes the point 5.44 units along the
	/// pointer ray and replaces its height with takasa. On the first frame, idou_o is parented
	/// under a new empty object at that point, so it keeps its offset from the grab point instead
	/// of snapping to it. On release, idou_o is unparented and the empty object is destroyed.
	/// </summary>
	IEnumerator DragObject(float takasa) {
		while (Input.GetMouseButton(0)) {
			ray = Camera.main.ScreenPointToRay(new Vector3(Input.mousePosition.x, Input.mousePosition.y, Input.mousePosition.z));
			hit = new RaycastHit();
			
			tra_pos = ray.GetPoint(5.44f);
			tra_pos.y = takasa;
			
			if (!h_pos_f) {
				h_pos_f = true;
				null_o = new GameObject("null_o");
				null_o.transform.position = tra_pos;
				idou_o.transform.parent = null_o.transform;
			}
			null_o.transform.position = tra_pos;
			yield return 0;
		}
		h_pos_f = false;
		idou_o.transform.parent = null;
		Destroy(null_o);
		yield return 0;
	}
}
