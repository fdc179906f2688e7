/*
 * Moves a small ground creature in a timed cycle driven by k_move. At 0, move_modo calls
 * start_move to pick a target. At 1 it turns toward the target for 0–7 s, at 2 it walks forward
 * for 2–3 s, and at 3 it rests for 3–7 s before f_move_off_f returns it to 0. Its tag picks the
 * walking-speed range and target area. Hitting one of the named walls replaces the next random
 * target with one mirrored across z.
 */
using UnityEngine;
using System.Collections;

public class koorogi : MonoBehaviour {
	
	private Rigidbody  rb;
	
	public Vector3 point;		
	public Vector3 velocity;
	
	public Animator anim;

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
	private bool f_move_off;
	
	private float ran_target_pos_x;
	private float ran_target_pos_y;
	private float ran_target_pos_z;
	
	private Vector3 target_pos;
	
	public int k_move;

	private bool syoutotu;
	
	private bool catchi_t;
	
	private Vector3 catchi_pos;
	private Vector3 c_pos2;
	
	private ene_all ene_all;

	private bool col_t1;

	// Use this for initialization
	void Start () {
		
		rb = GetComponent<Rigidbody>();
		ene_all = GameObject.Find("ene_all").GetComponent<ene_all>();

		r_ran_pw_s = 1.3f;
		r_ran_pw_e = 2f;
		
		// Walking speed depends on the tag: zari draws 0.1–0.2, while ebi and kaeru draw 0.5–1.5.
		// Any other tag keeps 0, so it never moves forward.
		if (transform.tag == "koorogi") {
			t_ran_pw_s = 0.1f;
			t_ran_pw_e = 0.5f;
		} else if (transform.tag == "ebi" ||transform.tag == "kaeru") {
			t_ran_pw_s = 0.5f;
			t_ran_pw_e = 1.5f;
		} else if (transform.tag == "zari") {
			t_ran_pw_s = 0.1f;
			t_ran_pw_e = 0.2f;
		}
		
		f_move_off_f();
	}
	
	private void f_move_off_f(){

		
		k_move = 0;
		master_move = true;
		
		// Stopping first keeps a single loop running when the cycle restarts.
		StopCoroutine("move_modo");
		StartCoroutine("move_modo", 0f);

	}
	
	private IEnumerator move_modo(float time){

		yield return new WaitForSeconds(time);
		
		while(master_move == true){
			
			if(k_move == 0){
				start_move();
			}

			yield return 0;
		}

		yield return 0;

	}
	
	
	void start_move(){

		// After a wall hit, the target set in OnCollisionEnter is used once and then the flag
		// clears.
		if (syoutotu == false) {


			if (transform.tag == "koorogi") {
				ran_target_pos_x = Random.Range (2f, 7f);
				ran_target_pos_z = Random.Range (1f, -1f);
			} else if (transform.tag == "ebi" || transform.tag == "zari" || transform.tag == "kaeru") {
				ran_target_pos_x = Random.Range (-5.2f, 1.6f);
				ran_target_pos_z = Random.Range (4f, -1.6f);
			}

			// Keeping y at the current height keeps the turn level.
			target_pos = new Vector3 (ran_target_pos_x, transform.position.y, ran_target_pos_z);
		} else {
			syoutotu = false;
		}

			r_ran_pw = Random.Range(r_ran_pw_s, r_ran_pw_e );

			r_pw = r_ran_pw;
			
			t_ran_pw = Random.Range(t_ran_pw_s, t_ran_pw_e );

			t_pw = t_ran_pw;
			
			k_move = 1;
			
		ran_time = Random.Range(0f , 7f );
			
		// k_move stays 1 (turning) until k_move_f fires.
		Invoke("k_move_f", ran_time);
		
	}

	void k_move_f(){
		k_move = 2;
		// koorogi plays its jump animation 1 s into the walk, ebi and kaeru play it at once, and
		// zari never plays it.
		if (transform.tag == "koorogi") {
			Invoke ("ani_p" , 1f);
		} else if (transform.tag == "ebi" || transform.tag == "kaeru") {
			print ("ebi");
			anim.Play("ko_jp");
		}

		ran_time = Random.Range(2f , 3f );	
		Invoke("k_move_f2", ran_time);
	}

	void ani_p(){
		anim.Play("ko_jp");
	}

	void k_move_f2(){
		k_move = 3;
		
		ran_time = Random.Range(3f , 7f );
		Invoke ("f_move_off_f", ran_time);
		
	}
	
	void move_state(){
		
		rb.velocity = transform.forward * t_pw; 
	}
	
	void move_state2(){
		
		rb.velocity = transform.forward * t_pw * -1; 
	}
	
	void FixedUpdate () {
		
		if (k_move == 2) {
			move_state();
		}

		// A k_move of 5 backs the creature away along its facing.
		if (k_move == 5) {
			move_state2();
		}
		
		if(k_move == 1){
			
			//ターゲット方向のベクトルを取得
			Vector3 subVec = Quaternion.LookRotation (target_pos - this.transform.position).eulerAngles;
			
			transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.Euler (subVec), Time.deltaTime * r_ran_pw);
		}
	}
	
	void OnCollisionEnter(Collision collision) {

		if (collision.transform.name == "col_2") {
			if (syoutotu == false) {
				syoutotu = true;
				ContactPoint contact = collision.contacts [0];
				Vector3 pos = contact.point;

				if (transform.tag == "koorogi") {
					
					// Mirrors the contact point across z and shifts x by 3. For example, a koorogi
					// touching col_2 at (4, y, 2) aims at (7, y, -2).
					target_pos = new Vector3 (pos.x + 3f, transform.position.y, pos.z * -1);
				} else if (transform.tag == "ebi" || transform.tag == "zari" || transform.tag == "kaeru") {
					target_pos = new Vector3 (pos.x - 3f, transform.position.y, pos.z * -1);
				}

			}
		} else if(collision.transform.name == "col_5"){
			if (syoutotu == false) {
				syoutotu = true;
				ContactPoint contact = collision.contacts [0];
				Vector3 pos = contact.point;
				target_pos = new Vector3 (pos.x - 3f, transform.position.y, pos.z * -1);
			}
		} else if(collision.transform.name == "col_1"){
			if (syoutotu == false) {
				syoutotu = true;
				ContactPoint contact = collision.contacts [0];
				Vector3 pos = contact.point;
				target_pos = new Vector3 (pos.x + 3f, transform.position.y, pos.z * -1);
			}

		} else if (collision.transform.name == "col_13" || collision.transform.name == "col_14") {
			if (syoutotu == false) {
				syoutotu = true;
				ContactPoint contact = collision.contacts [0];
				Vector3 pos = contact.point;
				target_pos = new Vector3 (pos.x , transform.position.y, pos.z * -1);
			}

		}
		
		
	}
	
	void Update () {
	
	}
}
