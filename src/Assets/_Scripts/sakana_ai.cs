/*
 * Drives one fish. A coroutine starts each leg by choosing a random target inside the tank area
 * and a random speed. FixedUpdate pushes the fish forward while turning it toward that target, and
 * Invoke ends the leg after 4 to 7 seconds so the next one begins. Hitting an object whose name
 * starts with "col" sends the next leg toward the contact point mirrored through the origin.
 * Entering one of the four poi trigger parts parents the fish to the poi, stops it and starts that
 * part's damage. Update then waits for release, and the fish either scores and is destroyed over
 * the bowl or swims again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class sakana_ai : MonoBehaviour {
	private Rigidbody rb;
	public Vector3 point;
	public Vector3 velocity;
	private Animator anim;
	private float r_pw;
	private float r_ran_pw;
	private float r_ran_pw_s;
	private float r_ran_pw_e;
	private float t_pw;
	private float t_ran_pw;
	private float t_ran_pw_s;
	private float t_ran_pw_e;
	private bool master_move;
	private float ran_time;
	private int k_move;
	private bool f_move_off;
	public bool f_move_on;
	private float ran_target_pos_x;
	private float ran_target_pos_y;
	private float ran_target_pos_z;
	private Vector3 target_pos;
	public int rot_start;

	// Use this for initialization
	void Start () {
		rb = GetComponent <Rigidbody> ();
		anim = transform.GetComponent<Animator> ();
		ene_all = GameObject.Find ("ene_all").GetComponent<ene_all> ();
		r_ran_pw_s = 0.3f;
		r_ran_pw_e = 1.0f;
		t_ran_pw_s = 0.1f;
		t_ran_pw_e = 0.5f;
		f_move_off_f ();
	}
	private bool syoutotu;
	private bool catchi_t;
	private int catchi_f;
	private Vector3 catchi_pos;

	public int nige;
	private Vector3 c_pos2;

	/// <summary>
	/// Waits for time, then polls every frame while master_move is true and starts a leg whenever
	/// k_move is 0; start_move sets k_move to 1, so only one leg runs at a time.
	/// </summary>
	IEnumerator move_modo(float time) {
		yield return new WaitForSeconds (time);
		while (master_move) {
			if (k_move == 0) {
				start_move ();
			}
			yield return 0;
		}
		yield return 0;
	}

	private void f_move_off_f () {
		k_move = 0;
		f_move_on = false;
		master_move = true;
		// Stopping by name before starting keeps a single polling coroutine alive, and the string
		// form is needed because StopCoroutine(string) only stops coroutines started by name.
		StopCoroutine ("move_modo");
		StartCoroutine ("move_modo", 0.0f);
	}

	//---------------------------
	private void move_state () {
		rb.velocity = transform.forward * t_pw;
	}

	private ene_all ene_all;
	private bool col_t1;
	//---------------------------
	private void start_move () {
		c_pos2 = transform.position;
		// The fish is flattened to y = 0 at the start of every leg.
		c_pos2.y = 0.0f;
		transform.position = c_pos2;
		// After a collision, this leg keeps the mirrored target set in OnCollisionEnter instead of
		// a random one.
		if (!syoutotu) {
			ran_target_pos_x = Random.Range (1.7f, -1.7f);
			ran_target_pos_z = Random.Range (3.45f, -3.45f);
			target_pos = new Vector3 (ran_target_pos_x, transform.position.y, ran_target_pos_z);
		} else {
			syoutotu = false;
		}


		r_ran_pw = Random.Range (r_ran_pw_s, r_ran_pw_e);
		r_pw = r_ran_pw;
		t_ran_pw = Random.Range (t_ran_pw_s, t_ran_pw_e);
		// nige 1 is a one-leg dash at speed 2 that resets itself to 0. Values 3 and 4 persist, and
		// 4 heads to the origin at speed 1. Any other value keeps t_pw from the previous leg.
		if (nige == 0) {
			t_pw = t_ran_pw;
		} else if (nige == 1) {
			nige = 0;
			t_pw = 2.0f;
		} else if (nige == 3) {
			t_pw = 0.05f;
		} else if (nige == 4) {
			t_pw = 1.0f;
			target_pos = new Vector3 (0, 0, 0);
		}
		k_move = 1;
		rot_start = 1;
		ran_time = Random.Range (4.0f, 7.0f);
		Invoke ("k_move_f", ran_time);
	}


	private void mot1_f () {
		anim.SetBool ("mot1", false);
	}

	private void abare_f () {
		anim.SetBool ("abare", false);
	}

	//-----------------------------
	private void k_move_f () {
		k_move = 0;
		f_move_off_f ();
	}

	//-----------------------------
	private void FixedUpdate () {
		if (k_move == 1) {
			move_state ();
		}
		//-----------------

		if (rot_start == 1) {
			Vector3 v = Quaternion.LookRotation (target_pos - transform.position).eulerAngles;
			// The turn rate is deltaTime times r_ran_pw (0.3 to 1.0), so the fish turns gradually
			// instead of snapping.
			transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.Euler (v), Time.deltaTime * r_ran_pw);
		}
	}

	/// <summary>
	/// Stops the leg timer and the coroutine loop and zeroes velocity; k_move 2 keeps FixedUpdate
	/// from pushing the fish.
	/// </summary>
	void cancel_f () {
		CancelInvoke ("k_move_f");
		master_move = false;
		k_move = 2;
		rot_start = 0;
		rb.velocity = Vector3.zero;
	}

	void OnCollisionEnter(Collision collision)
	{
		// Ignored while the fish is caught or while a mirrored target is already pending.
		if (collision.transform.name.IndexOf ("col") == 0 && master_move && catchi_f == 0 && !syoutotu) {
			syoutotu = true;
			ContactPoint contact = collision.contacts [0];
			Vector3 point = contact.point;
			// For example, a contact at (1, y, 2) sets the target to (-1, y, -2).
			target_pos = new Vector3 (point.x*-1, transform.position.y, point.z*-1);
		}
	}

	private void col_t () {
		nige = 0;
		GetComponent<SphereCollider> ().isTrigger = false;
	}

	private void ture_meirei (int mm) {
		CatchController poi = GameObject.Find ("poi").GetComponent<CatchController> ();
		transform.parent = poi.transform;
		catchi_m = mm;
		if (mm == 1) {
			poi.catchi_r1 = true;
			if (!poi.DamagingR1) {
				poi.DamagingR1 = true;
				poi.StartDamageR1 ();
			}
		} else if (mm == 2) {
			poi.catchi_r2 = true;
			if (!poi.DamagingR2) {
				poi.DamagingR2 = true;
				poi.StartDamageR2 ();
			}
		} else if (mm == 3) {
			poi.catchi_l1 = true;
			if (!poi.DamagingL1) {
				poi.DamagingL1 = true;
				poi.StartDamageL1 ();
			}
		} else if (mm == 4) {
			poi.catchi_l2 = true;
			if (!poi.DamagingL2) {
				poi.DamagingL2 = true;
				poi.StartDamageL2 ();
			}
		}
		// Every catch adds one to the combo, whichever part caught the fish.
		poi.ComboCount = poi.ComboCount + 1;
	}

	//ポイの4つの部分
	private string[] poi_get = { "poi_get_r1", "poi_get_r2", "poi_get_l1", "poi_get_l2" };
	private int catchi_m;

	void OnTriggerEnter (Collider other) {
		// Array.IndexOf gives -1 for other names, so mm becomes 0 and the catch is skipped; r1,
		// r2, l1 and l2 map to 1 to 4.
		int mm = System.Array.IndexOf (poi_get, other.transform.name) + 1;
		if (mm > 0 && catchi_f == 0) {
			cancel_f ();
			catchi_f = 1;
			ture_meirei (mm);
		}
	}

	public void nige_f2 () {
		anim.Play ("mot1");
		nige = 1;
		CancelInvoke ("k_move_f");
		f_move_off_f ();
	}

	//--------------------------------

	// Update is called once per frame
	void Update () {
		if (catchi_f == 1) {
			if (master_move) {
				cancel_f ();
			}
			CatchController poi = GameObject.Find ("poi").GetComponent<CatchController> ();
			bool[] tsukami = { poi.catchi_r1, poi.catchi_r2, poi.catchi_l1, poi.catchi_l2 };
			// catchi_m - 1 indexes the same r1, r2, l1, l2 order as poi_get.
			if (!tsukami [catchi_m - 1]) {
				catchi_f = 0;
				transform.parent = null;
				// Over the bowl, po_keisan runs before the fish is destroyed. Otherwise the combo
				// resets and the fish swims again with a solid collider.
				if (poi.InBowl) {
					poi.po_keisan ();
					Destroy (gameObject);
				} else {
					poi.ComboCount = 0;
					col_t ();
					f_move_off_f ();
				}
			}
		}
	}
}
