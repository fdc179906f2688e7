/*
 * Drives one swimming creature through overlapping modes chosen by flags that Unity callbacks and
 * delayed Invoke calls flip. After suisou_ire drops it in, f_move_off_f starts the move_modo loop.
 * Each time k_move returns to 0, start_move picks a target and speeds, and FixedUpdate turns
 * toward it and sets the velocity. tach interrupts this to glide toward a tapped point. bust_on
 * makes a Player chase the nearest "esa" object, and eating one shifts the shared score colour,
 * fullness and points. A fullness of 0–10 puts a Player into shibou state 2, a slow drifting
 * tumble.
 */
using UnityEngine;
using System.Collections;

public class CreatureAi : MonoBehaviour {
	
	private Rigidbody  rb;

	public Vector3 point;		
	public Vector3 velocity;

	/// <summary>
	/// 0 asks move_modo for a new target. start_move sets it to 3, and k_move_f sets it back to 0
	/// after ran_time, which paces how often targets change.
	/// </summary>
	private int k_move;
	public bool f_move_on;
	private bool f_move_off;

	private bool master_move;

	private float ran_torqx;
	private float ran_torqy;
	private float ran_torqz;

	private float ran_time;	

	private bool col_t;

	private bool tach_modo;

	private float dis_k;
	
	public GameObject start_eff;
	public GameObject push_eff;
	public GameObject hart_eff;

	public GameObject scoreTextTemplate;
	private Vector3 score_scal;
	private int score_color;
	
	public GameObject eff_pos;

	private score score;

	private string sc;

	private float y_kaiten;

	public int uemuki;
	public float speed ;
	private Vector3 ue_houkou;

	private Vector3 hanten_zahyou;

	public int rot_start;

	private Vector3 kaiten_zahyou;
	
	private float r_pw; 
	private float r_ran_pw;
	private float r_ran_pw_s;
	private float r_ran_pw_e;

	private float t_pw; 
	private float t_ran_pw;
	private float t_ran_pw_s;
	private float t_ran_pw_e;

	private float tuch_t;
	private float tuch_r;

	private Vector3 target_pos;
	private float ran_target_pos_x;
	private float ran_target_pos_y;
	private float ran_target_pos_z;

	private Animator anim;

	/// <summary>
	/// 0 is normal, 2 is the tumble started by shibou_mm and 3 is set while chasing food. Only 0
	/// lets tach and the low-fullness check in Update run, and eating food resets it to 0.
	/// </summary>
	public int shibou;
	public int shibou_m;
	private int shibou_tra;

	private bool suiryu;

	private Vector3 shibou_rot;
	private Vector3 shibou_pos;

	private haichi haichi;

	private int tomo_shibou; 

	private GameObject emono;

	private bool tabeta;

	/// <summary>
	/// Cycle used only while chasing: 0 goes to 1 (mot2 played, 2 s wait), then 2 (moving), then 3
	/// (mot1 played), then back to 0 after 0.1 s, which also stops the forward push.
	/// </summary>
	private int movemode;
	private bool moveon;

	public GameObject tama;

	public bool bust_on;

	public GameObject mat1;
	public GameObject mat3;

	private float rfl;
	private float gfl;
	private float bfl;

	// Use this for initialization
	void Start () {

		rb = GetComponent<Rigidbody>();
		
		anim = transform.GetComponent<Animator>();

		score = GameObject.Find("score").GetComponent<score>();

		haichi = GameObject.Find("Main Camera").GetComponent<haichi> ();

		// Player colour comes from the shared integer channels scaled by 0.01, so rf 80 becomes a
		// red channel of 0.8. mat3 receives the colour through its shader's _TintColor property
		// instead of the main colour.
		if (transform.tag == "Player") {

			rfl = (score.rf) * 0.01f;
			gfl = (score.gf) * 0.01f;
			bfl = (score.bf) * 0.01f;
			
			mat1.GetComponent<Renderer>().material.color = new Color( rfl , gfl , bfl , 1);
			mat3.GetComponent<Renderer>().material.SetColor("_TintColor",new Color(rfl , gfl , bfl , 1));

		}

		// Names beginning with k_2 or k_6 close in on a tapped point faster. tach_modo uses tuch_t
		// as the Lerp rate and tuch_r as the turn rate.
		if(transform.name.IndexOf("k_2") == 0 || transform.name.IndexOf("k_6") == 0) {

		r_ran_pw_s = 0.3f;
		r_ran_pw_e = 1f;

		t_ran_pw_s = 0.2f;
		t_ran_pw_e = 0.8f;

		tuch_t = 1f;
		tuch_r = 5f;

	}else{

		r_ran_pw_s = 0.3f;
		r_ran_pw_e = 1f;
		
		t_ran_pw_s = 0.2f;
		t_ran_pw_e = 0.8f;

		tuch_t = 0.3f;
		tuch_r = 3f;

	}
		if (transform.tag == "Player") {

			// Turns the sphere collider solid after half a second so OnCollisionEnter can fire for
			// food.
			Invoke("tru_col" , 0.5f);

		}

	}
	/// <summary>
	/// Pulses mot3 (true now, false 0.1 s later via mot3_f) and enters the tumble, the same steps
	/// as the low-fullness path in Update.
	/// </summary>
	private void tomo_shibou_f(){

		anim.SetBool("mot3", true);
		
		Invoke("mot3_f", 0.1f);

		shibou_mm ();

	}
	// Update is called once per frame
	void Update () {

		if (tama != null) {
			tama.transform.localScale = new Vector3 (score.tama_scl, score.tama_scl, score.tama_scl);
		}

		// Checked every frame but fires once, because shibou moves to 1 and then 2. A fullness of
		// 11 or more, or a non-Player tag, never triggers it.
		if (shibou == 0 && 
		    score.manpuku_dosu >= 0 && score.manpuku_dosu <= 10 && transform.tag == "Player" 
		    ) {
			shibou = 1;

			anim.SetBool("mot3", true);
			
			Invoke("mot3_f", 0.1f);
			
			shibou_mm ();

		}

		// Each creature whose bust_on is false joins the chase when haichi reports pending food.
		// shibou 3 blocks tach and the fullness check, and f_move_off_f restarts the move loop so
		// that start_move sees bust_on.
		if ( 
		    haichi.bust_on_h > 0&& bust_on == false
		    ) {
			bust_on = true;
			shibou = 3;
			f_move_off_f ();
		}

	}
	/// <summary>
	/// Picks a new tumble orientation every 2 s by restarting itself while shibou stays 2.
	/// FixedUpdate slerps toward that orientation.
	/// </summary>
	private IEnumerator shibou_fc(){
		shibou_ran_kaiten ();
		yield return new WaitForSeconds (2);
		if (shibou == 2) {
		StartCoroutine ("shibou_fc");
		}
		yield return 0;
		
	}

	/// <summary>
	/// Moves shibou_tra from 0 to 1, then flips it between 1 and 2 every 4 s, so shibou_up
	/// alternates a slow rise and sink.
	/// </summary>
	private IEnumerator shibou_jg(){
		if (shibou_tra == 0) {
			shibou_tra = 1;
		}else if (shibou_tra == 1) {
			shibou_tra = 2;
		}else if (shibou_tra == 2) {
			shibou_tra = 1;
		}
		yield return new WaitForSeconds (4);
		if (shibou == 2) {
		StartCoroutine ("shibou_jg");
		}
		yield return 0;
	}



	/// <summary>
	/// Cancels every pending movement callback and stops tap gliding and turning so nothing
	/// restarts the move loop, then starts both tumble coroutines. shibou becomes 2 right after
	/// they start, and their first checks come after their waits, so they see 2.
	/// </summary>
	private void shibou_mm(){

		master_move = false;

		
		CancelInvoke ("f_move_off_f");
		CancelInvoke ("tach_modo_end");
		CancelInvoke ("k_move_f");
		CancelInvoke ("k_move_f2");
		
		tach_modo = false;
		
		k_move = 1;

		rot_start = 0;

		tru_col ();

		StartCoroutine ("shibou_fc");
		StartCoroutine ("shibou_jg");

		shibou = 2;
		       
	}
	private void shibou_ran_kaiten(){
		// Roughly upside down (x near 180) with a sideways y. The int overload of Random.Range
		// excludes its upper bound, so x is 175–184, y is 75–104 and z is -5 to 4.
		shibou_rot.x = Random.Range(175, 185);
		shibou_rot.y = Random.Range(75, 105);
		shibou_rot.z = Random.Range(-5, 5);
	}

	/// <summary>
	/// Polls every frame while master_move is true. Clearing master_move ends the loop after the
	/// current frame.
	/// </summary>
	private IEnumerator move_modo(float time){
		
		yield return new WaitForSeconds(time);
		while(master_move == true){

			if(k_move == 0){
				start_move();
			}

			yield return 0;
		}
	}
	/// <summary>
	/// Returns the nearest object with the tag that lies within 100 units of nowObj, or null if
	/// none is that close or none exist.
	/// </summary>
	private GameObject serchTag(GameObject nowObj, string tagName){
		
		float tmpDis = 0;			//距離用一時変数
		float nearDis = 0;			//最も近いオブジェクトの距離
		GameObject targetObj = null;	//オブジェクト


		//タグ指定されたオブジェクトを取得
		foreach( GameObject obj in GameObject.FindGameObjectsWithTag(tagName) ){
			//取得したオブジェクトと対象オブジェクトの距離を図る
			tmpDis = Vector3.Distance( obj.transform.position , nowObj.transform.position);
			
			//距離が近いか、距離0（初期値のまま＝一番最初のオブジェクトの距離が入る）ならば、オブジェクトと距離を更新する
			if(nearDis == 0 || nearDis > tmpDis){
				
				// Objects 100 or more units away are never kept, so nearDis stays below 100 once
				// it is set.
				if (tmpDis < 100) {
					nearDis = tmpDis;
					targetObj = obj;
				}
				else{
					targetObj = null;
				}

				
			}
		}
		
		return targetObj;
	}

	/// <summary>
	/// Picks the next target and draws turn and forward speeds from the ranges set below. Setting
	/// rot_start to 1 makes FixedUpdate turn toward the target.
	/// </summary>
	void start_move(){

		k_move = 3;		
		// A chasing Player aims at the nearest food. With none in range it aims at a small box
		// instead of the wide wandering range below.
		if (bust_on == true && transform.tag == "Player") {
			
			emono = serchTag(this.gameObject, "esa");
			
			if (emono != null) {
				
				ran_target_pos_x = emono.transform.position.x;
				ran_target_pos_y = emono.transform.position.y;
				ran_target_pos_z = emono.transform.position.z;
				
			} else {
				
				ran_target_pos_x = Random.Range (0.5f, -0.5f);
				ran_target_pos_y = Random.Range (4f, 3f);
				ran_target_pos_z = Random.Range (-8.9f, -10.3f);
				
			}
			
		} else {
			
		ran_target_pos_x = Random.Range(12.3f ,-12.3f );
		ran_target_pos_y = Random.Range(6f , -2.3f );
		ran_target_pos_z = Random.Range(-8.9f ,-10.3f );
		
	}
		if (bust_on == true && transform.tag == "Player") {

			// Chasing retargets every 0.5–1 s, with a much higher turn rate (6–7) and speed (8–10)
			// than wandering.
			ran_time = Random.Range(1 , 0.5f );

			r_ran_pw_s = 6f;
			r_ran_pw_e = 7f;
			
			t_ran_pw_s = 8f;
			t_ran_pw_e = 10f;
			
			tuch_t = 0.3f;
			tuch_r = 3f;

			CancelInvoke ("k_move_f");		
			Invoke("k_move_f", ran_time);

			// When movemode is 1 or 3 the timers are still running, so this call changes nothing
			// there.
			if(movemode == 0){
				
				movemode = 1;
				anim.SetBool("mot2", true);		
				Invoke("mot2_f", 0.1f);

				CancelInvoke ("k_move_m");
				Invoke ("k_move_m" , 2);

			}else if(movemode == 2){

				anim.SetBool("mot1", true);		
				Invoke("mot1_f", 0.1f);

				movemode = 3;
				
				Invoke("k_move_m_f" , 0.1f);
			}

		} else {

			CancelInvoke ("k_move_m");

			anim.SetBool("mot1", true);		
			Invoke("mot1_f", 0.1f);
		
		// Wandering retargets every 5 s at a gentle speed of 0.2–0.8.
		ran_time = Random.Range(5f , 5f );

		r_ran_pw_s = 0.3f;
		r_ran_pw_e = 1f;
				
		t_ran_pw_s = 0.2f;
		t_ran_pw_e = 0.8f;

		tuch_t = 0.3f;
		tuch_r = 3f;

		CancelInvoke ("k_move_f");		
		Invoke("k_move_f", ran_time);

		moveon = true;

	}
		
		target_pos = new Vector3(ran_target_pos_x , ran_target_pos_y , ran_target_pos_z);
		
		// t_pw keeps the drawn speed that move_state applies.
		r_ran_pw = Random.Range(r_ran_pw_s, r_ran_pw_e );
		r_pw = r_ran_pw;
		
		t_ran_pw = Random.Range(t_ran_pw_s, t_ran_pw_e );
		t_pw = t_ran_pw;
		
		rot_start = 1;
		
	}

	void uemuki_on(){
		
	}
	

	void k_move_m(){
		movemode = 2;
		moveon = true;
	}

	void k_move_m_f(){
		movemode = 0;
		moveon = false;
	}

	void k_move_f(){
		k_move = 0;

	}
	/// <summary>
	/// Holds k_move at 1 instead of 0 for one second so move_modo skips a retarget, then releases
	/// it.
	/// </summary>
	void k_move_f2(){
		k_move = 1;
		Invoke("k_move_f", 1);

	}

	/// <summary>
	/// Several blocks can act in one step. tach clears rot_start so that only the tap turn runs
	/// while tach_modo is on.
	/// </summary>
	void FixedUpdate () {

		if (shibou == 2 && suiryu == false) {
			transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(shibou_rot), Time.deltaTime * 0.7f);
			shibou_up();
		}

		if (moveon == true) {
			move_state();
		}

		if (f_move_on == true) {
			// f_move_off latches so the hand-off to f_move_off_f is scheduled once. Until that
			// hand-off, the creature swims forward at t_pw.
			if(f_move_off == false) {
				f_move_off =	true;
				Invoke("f_move_off_f" , 0.5f);
			}
			move_state();
		}

		if(tach_modo == true){
		
			//ターゲット方向のベクトルを取得
			Vector3 subVec = Quaternion.LookRotation( target_pos - this.transform.position ).eulerAngles;
		
			transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler( subVec ), Time.deltaTime * tuch_r);
		
			dis_k = Vector3.Distance(transform.position, target_pos);

			// Lerp covers a fixed fraction of the remaining gap each step, so the creature slows
			// as it nears the point. With tuch_t 0.3 and a 0.02 s step it closes 0.6% of the gap
			// per step.
			transform.position = Vector3.Lerp(transform.position , target_pos , Time.deltaTime * tuch_t);

		}

		if(rot_start == 1){
		
			//ターゲット方向のベクトルを取得
			Vector3 subVec = Quaternion.LookRotation( target_pos - this.transform.position ).eulerAngles;
		
			transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler( subVec ), Time.deltaTime * r_ran_pw);
		
		}
	}

	/// <summary>
	/// Ends the glide 3 s after the last tap, plays mot1 and resumes wandering 1 s later.
	/// </summary>
	void tach_modo_end(){
		tach_modo = false;
		
		anim.SetBool("mot1", true);		
		Invoke("mot1_f", 0.1f);

		Invoke("f_move_off_f" , 1f);
	}

	/// <summary>
	/// Resets k_move so the new move_modo loop retargets on its first frame.
	/// </summary>
	void f_move_off_f(){
		
			k_move = 0;
	
			f_move_on  =			false;
			master_move =			true;
			StartCoroutine("move_modo", 0f);
	
	}

	void move_state(){

		point = transform.InverseTransformPoint(new Vector3(0, -0.01f, 0));
		velocity = rb.GetPointVelocity(point);

		// Setting the velocity directly replaces whatever physics produced, giving a constant
		// speed along the facing direction.
		rb.velocity = transform.forward * t_pw; 

	}

	void shibou_up(){

		point = transform.InverseTransformPoint(new Vector3(0, -0.01f, 0));
		velocity = rb.GetPointVelocity(point);

		// While shibou_tra is still 0, before shibou_jg has run, the velocity is left untouched.
		if (shibou_tra == 1) {
			
			rb.velocity = new Vector3(0, 0.1f, 0);

		} else if (shibou_tra == 2) {

			rb.velocity = new Vector3(0, -0.1f, 0);

		}

	}

	void OnCollisionEnter(Collision col) {

		print ("bust_on+" + bust_on);
		print ("transform.tag+" + transform.tag);
		print ("name+" + col.transform.name);

		// Only a chasing Player eats, and only objects tagged esa.
		if (col.transform.tag == "esa" && bust_on == true && transform.tag == "Player") {

			CancelInvoke("mot1_t");
			// One second later mot1_t sets k_move to 0, so the next target follows the wandering
			// rules because bust_on is cleared below.
			Invoke("mot1_t" , 1);

			haichi.bust_on_h = haichi.bust_on_h - 1;

			bust_on = false;

			haichi.esaon();

			// The food's name prefix picks the colour shift. Each channel moves by 5 only inside
			// the minf/maxf window, with >= on the bound it moves away from. For example, red with
			// rf, gf and bf all at 50 gives 55, 45, 45, and white lowers all three.
			if( col.transform.name.IndexOf("red") == 0){
				if( score.rf >= score.minf && score.rf < score.maxf){
					score.rf = score.rf + 5;
				}
				if( score.gf > score.minf && score.gf <= score.maxf){
					score.gf = score.gf - 5;
				}
				if( score.bf > score.minf && score.bf <= score.maxf){
					score.bf = score.bf - 5;
				}
			}else if(col.transform.name.IndexOf("blue") == 0){
				if( score.rf > score.minf && score.rf <= score.maxf){
					score.rf = score.rf - 5;
				}
				if( score.gf > score.minf && score.gf <= score.maxf){
					score.gf = score.gf - 5;
				}
				if( score.bf >= score.minf && score.bf < score.maxf){
					score.bf = score.bf + 5;
				}
			}else if(col.transform.name.IndexOf("green") == 0){
				print ("score.rf+" + score.rf);
				if( score.rf > score.minf && score.rf <= score.maxf){
					score.rf = score.rf - 5;
					print ("green+" + score.rf);
				}
				if( score.gf >= score.minf && score.gf < score.maxf){
					score.gf = score.gf + 5;
				}
				if( score.bf > score.minf && score.bf <= score.maxf){
					score.bf = score.bf - 5;
				}
			}else if(col.transform.name.IndexOf("yellow") == 0){
				if( score.rf >= score.minf && score.rf < score.maxf){
					score.rf = score.rf + 5;
				}
				if( score.gf >= score.minf && score.gf < score.maxf){
					score.gf = score.gf + 5;
				}
				if( score.bf > score.minf && score.bf <= score.maxf){
					score.bf = score.bf - 5;
				}
			}else if(col.transform.name.IndexOf("white") == 0){
				print ("rf+" + score.rf);
				if( score.rf > score.minf && score.rf <= score.maxf){
					score.rf = score.rf - 5;
				}
				if( score.gf > score.minf && score.gf <= score.maxf){
					score.gf = score.gf - 5;
				}
				if( score.bf > score.minf && score.bf <= score.maxf){
					score.bf = score.bf - 5;
				}
			}

			rfl = (score.rf) * 0.01f;
			gfl = (score.gf) * 0.01f;
			bfl = (score.bf) * 0.01f;

			mat1.GetComponent<Renderer>().material.color = new Color( rfl , gfl , bfl , 1);
			mat3.GetComponent<Renderer>().material.SetColor("_TintColor",new Color( rfl , gfl , bfl , 1));

			PlayerPrefs.SetInt("rf" , score.rf);
			PlayerPrefs.SetInt("gf" , score.gf);
			PlayerPrefs.SetInt("bf" , score.bf);
			
			// Fullness rises by 25 and caps at 100, so 60 becomes 85 and 80 becomes 100. A
			// fullness already at 100 skips the save.
			if (score.manpuku_dosu != 100) {
				if (score.manpuku_dosu >= 75) {
					score.manpuku_dosu = 100;
				} else {
					score.manpuku_dosu = score.manpuku_dosu + 25;
				}
				
				PlayerPrefs.SetInt ("manpuku_dosu", score.manpuku_dosu);
			}

			// Returning shibou to 0 lets tach and the low-fullness check apply again.
			shibou = 0;


			score_text(10);
			// After eating, the creature heads for a random point within 3 units of where it is.
			ran_target_pos_x = transform.position.x + Random.Range(3f ,-3f );
			ran_target_pos_y = transform.position.y + Random.Range(3f , -3f );
			ran_target_pos_z = transform.position.z  + Random.Range(3f ,-3f );
			
			target_pos = new Vector3(ran_target_pos_x , ran_target_pos_y , ran_target_pos_z);

			Destroy(col.transform.gameObject);

			// Eating during tutorial step 5 advances it to step 6.
			if (score.tutorial == 5) {

				score.tutorial = 6;
				
				haichi.tuto10m();
			}
		}
		
	}

	void OnTriggerEnter (Collider col){

	}
	private void suiryu_off(){
		suiryu = false;
	}

	/// <summary>
	/// Drop-in sequence: a sharp downward kick and random spin now, drag 2 at 0.7 s, a float-up
	/// kick at 1.5 s, and at 3.7 s suisou_ire3 hands over to movement. The collider turns solid at
	/// 2 s.
	/// </summary>
	public void suisou_ire () {

		rb = GetComponent<Rigidbody>();
		
		rb.AddForce (0 , -6 , 0 , ForceMode.VelocityChange);
		
		ran_torqx = Random.Range(0f , 5f);
		ran_torqy = Random.Range(0f , 5f);
		ran_torqz = Random.Range(0f , 5f);
		
		rb.AddTorque (ran_torqx , ran_torqy , ran_torqz);

		Invoke ("suisou_ire2", 0.7f);

		GameObject start_ef = Instantiate (start_eff);
		
		start_ef.transform.position = transform.position;
		start_ef.transform.parent = transform;
		
		Invoke ("tru_col", 2);
	
	}

	private void tru_col(){

		gameObject.GetComponent<SphereCollider>().isTrigger = false;
	}

	private void suisou_ire2(){

		CancelInvoke ("tomo_shibou_f");

		rb.drag = 2;

		Invoke ("suisou_ire3", 3f);

		Invoke ("uki", 0.8f);
		
	}
	private void uki(){
		rb.drag = 0.3f;

		rb.AddForce (0 , 3 , 0 , ForceMode.VelocityChange);
	}
	private void suisou_ire3(){

		rb.drag = 0.3f;

		// A Player whose fullness is exactly 0 stays still instead of starting to swim.
		if (transform.tag == "Player") {

			if(score.manpuku_dosu == 0){
				tomo_shibou = 1;
			}else{
				f_move_on = true;
			}

		} else {
			f_move_on = true;
		}
	}
		
	/// <summary>
	/// Does nothing unless shibou is 0 and bust_on is false. Otherwise it awards score.s_tuch
	/// points, glides toward pos for 3 s and stops the move loop.
	/// </summary>
	public void tach(Vector3 pos){

		if (shibou == 0 && bust_on == false) {
			
			tru_col();
			
			GameObject ht_ef = Instantiate(hart_eff);
			ht_ef.transform.position = eff_pos.transform.position;
			
			score_text (score.s_tuch);
			
			target_pos = pos;
			
			tach_modo = true;	
			
			// Tapping again restarts the 3 s window.
			CancelInvoke ("tach_modo_end");		
			Invoke ("tach_modo_end", 3);
			
			rot_start = 0;

			anim.SetBool("mot2", true);
			
			Invoke("mot2_f", 0.1f);

			master_move = false;
			
			CancelInvoke ("f_move_off_f");

		}

	}

	void mot2_f(){
		
		anim.SetBool("mot2", false);
		
	}

	void mot1_t(){

		k_move = 0;

		anim.SetBool("mot1", true);
		
		Invoke("mot1_f", 0.1f);
		
	}
	
	void mot1_f(){
		
		anim.SetBool("mot1", false);
		
	}

	void mot3_f(){
		
		anim.SetBool("mot3", false);
		
	}

	/// <summary>
	/// Adds tensu to the saved total and shows "+tensu". For example, a score_point of 120 with
	/// tensu 10 saves 130.
	/// </summary>
	public void score_text(int tensu){


		
		score_scal = new Vector3 (0.4f, 0.3f, 0.4f );
		score_color = 1;
		
		sc = tensu.ToString ();

		score.score_point = score.score_point + tensu;
		
		PlayerPrefs.SetInt ("score_point", score.score_point);
		
		i_score ( score.s_tuch , sc , score_scal , score_color);


				
	}


	/// <summary>
	/// Spawns a floating text at eff_pos with the given scale.
	/// </summary>
	public void i_score(int plus_p , string plus_pst, Vector3 scal_i , int col){

		score_scal = new Vector3 (0.4f, 0.3f, 0.4f );
		score_color = 1;
		
		GameObject tx_ef = Instantiate(scoreTextTemplate);
		
		TextMesh text_score = tx_ef.transform.GetComponent<TextMesh>();
		text_score.text = "+" + plus_pst;
		
		tx_ef.transform.position = eff_pos.transform.position;
		
		tx_ef.transform.localScale = scal_i;
		
	}
	
	private IEnumerator score_p(float time){
		
		yield return new WaitForSeconds(time);

		if (this.transform.name.IndexOf("k_1") == 0) {
		
		}
		
	}


}
