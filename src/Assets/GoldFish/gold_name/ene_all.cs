/*
 * Keeps a tank of five creature kinds, each capped at four, and saves every count in PlayerPrefs.
 * Holding the mouse on a tagged creature during tutorial step 2 or 100 removes it. The catch adds
 * one bait of the linked colour, or huyo_point score once that bait is at esa_yari_max. A catch
 * also starts a 30-second wall-clock timer and a coroutine chain that respawns one creature every
 * hukatu_time seconds until all twenty slots are filled. When the scene starts with the timer on,
 * Update works out the missed respawns from the saved ticks and catches up through hukatu2.
 */
using System.Collections;
using UnityEngine;
using System;
using System.Collections.Generic;
public class ene_all : MonoBehaviour {
public GameObject RedFishPrefab;	public GameObject BlueFishPrefab;	public GameObject zari;
public GameObject miru;	public GameObject GreenFishPrefab;	GameObject koaka_i;
	float ranx;	float ranz;	float ran_torqy;
public GameObject RecoveryEffectPrefab;
private GameObject kaihuku_i;	public GameObject SoundEffectPrefab;	private GameObject se_i;
		int ran_up;Vector3 upos_i;int c_kazu;
int ran_deme;
public int RedFishInTank; public int GreenFishInTank;
public int miru_k; public int BlueFishInTank;
public int zari_k;	public int zentai;
public int zentai_fix;
List<GameObject> aka_all = new List<GameObject>();
public int a_timer_on;
DateTime a_startDateTime;
string a_datetimeString;
string b_datetimeString;
DateTime endDateTime;
TimeSpan ts;
TimeSpan ts1;
TimeSpan ts2;
TimeSpan ts3;
/// <summary>
/// Zero-length span, used as the "time is up" threshold and as the cleared value of ts.
/// </summary>
TimeSpan ts4 = new TimeSpan(0, 0, 0, 0);
TimeSpan ts5;
DateTime oldDateTime;
/// <summary>
/// Refill window in seconds; with twenty slots Start makes hukatu_time 30 / 20 = 1.5 s per
/// creature.
/// </summary>
int tim = 30;
float hukatu_time ;

public UILabel zari_l;public UILabel GreenLabel;public UILabel BlueLabel;
public UILabel RedLabel;public UILabel miru_l;
public bool rock;Ray ray;RaycastHit hit;score score;int ran_syuzoku;

/// <summary>
/// ones_umi lets only the first umi_ call with room spawn, so one pass through a list of umi_ calls
/// adds at most one creature.
/// </summary>
public int koaka_max,kaeru_max,miru_max,ebi_max,zari_max;	private bool ones_umi;
void Start () {
	score = GameObject.Find("score").GetComponent<score>();
	koaka_max = 4;
	kaeru_max = 4;
	miru_max = 4;
	ebi_max = 4;
	zari_max = 4;
	huyo_point = 50;
	// Whole-tank capacity: five kinds of four each gives 20.
	zentai_fix = koaka_max + kaeru_max + miru_max + ebi_max + zari_max;
	hukatu_time = (float)tim / zentai_fix;
	ts1 = new TimeSpan(0, 0, 0, tim);
	a_timer_on = PlayerPrefs.GetInt("a_timer_on");
	RedFishInTank = PlayerPrefs.GetInt("koaka_k");
	GreenFishInTank = PlayerPrefs.GetInt("kaeru_k");
	miru_k = PlayerPrefs.GetInt("miru_k");
	BlueFishInTank = PlayerPrefs.GetInt("ebi_k");
	zari_k = PlayerPrefs.GetInt("zari_k");
	zentai = PlayerPrefs.GetInt("zentai");
	label_h();
	// 0 means no refill is pending, so the tank is rebuilt from nothing; 1 means a refill was
	// running when the scene last ended, and timmer_kidou resumes it.
	if(a_timer_on == 0){
	umidashi_syoki();
	}else if(a_timer_on == 1){
		timmer_kidou();
	}
	if(score.tutorial == 1){
	tuto4.SetActive(true);
	}

}
public GameObject SpecialObject;
/// <summary>
/// kou_int goes 0 to 1 on a catch, 1 to 2 in the next Update, and 2 to 3 when the tank is full
/// again. kou_del and umi_douga put it back to 0, as does a hukatu2 that leaves the tank short.
/// </summary>
int kou_int;
void kou_del(){
kou_int = 0;
}

/// <summary>
/// Each label shows the bait that catching its creature pays: zari pays yell_s, kaeru green_s, ebi
/// blue_s, koaka red_s and miru why_s.
/// </summary>
void label_h(){
zari_l.text = score.yell_s.ToString();
GreenLabel.text = score.green_s.ToString();
BlueLabel.text = score.blue_s.ToString();
RedLabel.text = score.red_s.ToString();
miru_l.text = score.why_s.ToString();
}
/// <summary>
/// 0 idle, 1 a respawn run is waiting, 2 its wait has ended, 3 one creature has just been spawned.
/// </summary>
public int hukatu_modo_on;

/// <summary>
/// Each run waits, spawns one creature and starts the next run itself while the tank is short.
/// hukatu() sets hukatu_modo_on to 3 or 0 before the one-frame yield, so when the wait is longer
/// than a frame the loop body runs once.
/// </summary>
IEnumerator hukatu_modo(float time){
yield return new WaitForSeconds(time);
hukatu_modo_on = 2;
while(zentai < zentai_fix && hukatu_modo_on == 2){
	hukatu();
	if(zentai < zentai_fix){
		StartCoroutine("hukatu_modo",time);
	}
	yield return 0;
}
// Full tank: the chain stops and the timer is switched off, also in PlayerPrefs, so a restart does
// not resume it.
if(zentai == zentai_fix){
if(kou_int == 2){
kou_int = 3;
}
hukatu_modo_on = 0;
a_timer_on = 0;
PlayerPrefs.SetInt("a_timer_on",0);
}
yield return(0);

}
/// <summary>
/// Spawns at most one creature. A random 0–39 picks one of four orders, and the first kind in that
/// order still under its cap is spawned. Example: 25 picks zari, blue, red, miru, green; with zari
/// full, a blue fish appears.
/// </summary>
void hukatu(){
	hukatu_modo_on = 3;
ones_umi = false;
	ran_syuzoku = UnityEngine.Random.Range(0,40);
	if(ran_syuzoku >= 0 && ran_syuzoku <10){
		umi_1();	umi_2();	umi_4();	umi_5();	umi_6();
	}else if(ran_syuzoku >= 10 && ran_syuzoku < 20){
		umi_6();umi_5();umi_4();umi_2();umi_1();
	}else if(ran_syuzoku >= 20 && ran_syuzoku <30){
		umi_6();umi_5();umi_1();umi_4();umi_2();
	}else if(ran_syuzoku >= 30 && ran_syuzoku <=40){
		umi_4();umi_2();umi_6();umi_1();umi_5();
	}
	if(zentai == zentai_fix){
if(kou_int == 2){
kou_int = 3;
}
	hukatu_modo_on = 0;


ts = ts4;
	a_timer_on = 0;
	PlayerPrefs.SetInt("a_timer_on",0);
	}

}
public bool huki_can;
/// <summary>
/// Catch-up after a resume. Unless huki_can is set, the saved counts are first re-instantiated with
/// sai true, so they are not counted twice. Then up to t3 single spawns are made while the tank is
/// short.
/// </summary>
void hukatu2(){
	if(huki_can == false){
umidashi1(RedFishInTank,1.3f,-4,0,3.4f,-2.5f,RedFishPrefab,1,true);
umidashi1(GreenFishInTank,1.3f,-4,0,3.4f,-2.5f,GreenFishPrefab,2,true);
umidashi1(miru_k,4.6f,2.7f,-1.114f,2.5f,-2.5f,miru,4,true);

umidashi1(BlueFishInTank,1.3f,-4,0,3.4f,-2.5f,BlueFishPrefab,5,true);
umidashi1(zari_k,-5f,-2f,-1.114f,3.4f,-2.5f,zari,6,true);
	}
for(int i = 0;i <t3;i++ ){
if(zentai < zentai_fix){
	hukatu3();
}
}
	if(zentai == zentai_fix){
if(kou_int == 2){
kou_int = 3;
}
	hukatu_modo_on = 0;
	a_timer_on = 0;
ts = ts4;
	PlayerPrefs.SetInt("a_timer_on",0);
}else{
	kou_int = 0;
	
	}
// After an unpause huki_can is true, and no new chain is started here.
if(huki_can == false){
	hukatu_modo_on = 1;
StartCoroutine("hukatu_modo",hukatu_time);
}
}
void hukatu3(){
ones_umi = false;
		ran_syuzoku = UnityEngine.Random.Range(0,40);

	if(ran_syuzoku >= 0 && ran_syuzoku <10){
		umi_1();	umi_2();	umi_4();	umi_5();	umi_6();
	}else if(ran_syuzoku >= 10 && ran_syuzoku < 20){
		umi_6();umi_5();umi_4();umi_2();umi_1();
	}else if(ran_syuzoku >= 20 && ran_syuzoku <30){
		umi_6();umi_5();umi_1();umi_4();umi_2();
	}else if(ran_syuzoku >= 30 && ran_syuzoku <=40){
		umi_4();umi_2();umi_6();umi_1();umi_5();
	}
}
/// <summary>
/// Each umi_ adds one creature of its kind, only if that kind is under its cap and no earlier call
/// in the same pass has spawned.
/// </summary>
void umi_1(){
	if(RedFishInTank < koaka_max && ones_umi == false){	
		umidashi1(1,1.3f,-4,0,3.4f,-2.5f,RedFishPrefab,1,false);	ones_umi = true;
	}
}
void umi_2(){
	if(GreenFishInTank < kaeru_max && ones_umi == false){	
		umidashi1(1,1.3f,-4,0,3.4f,-2.5f,GreenFishPrefab,2,false);ones_umi = true;
	}
}
void umi_4(){
	if(miru_k < miru_max && ones_umi == false){	
		umidashi1(1,4.6f,2.7f,-1.114f,0,-2.5f,miru,4,false);ones_umi = true;
	}
}
void umi_5(){
	if(BlueFishInTank < ebi_max && ones_umi == false){	
		umidashi1(1,1.3f,-4,0,3.4f,-2.5f,BlueFishPrefab,5,false);ones_umi = true;
	}
}
void umi_6(){
	if(zari_k < zari_max&& ones_umi == false){	
		print("q6");
		umidashi1(1,-5,-2,-1.114f,3.4f,-2.5f,zari,6,false);ones_umi = true;
	}
}
/// <summary>
/// Fills every kind to its cap at once, with one umi_ call per missing creature. ones_umi is
/// cleared before each call so every call may spawn. Example: RedFishInTank 1 gives ls = 3 and
/// three red fish.
/// </summary>
public void umi_douga(){
	int  ls = koaka_max-RedFishInTank;int ld = kaeru_max - GreenFishInTank;
	int lm = miru_max - miru_k;int le = ebi_max - BlueFishInTank;
	int lz = zari_max - zari_k;
	 for(int i = 0;i <ls;i++){
		 ones_umi = false;
		umi_1();

	 }
	 for (int l = 0; l < ld; l++)
	 {
		 ones_umi = false;
		 umi_2();
	 }
	 for (int m = 0; m < lm; m++)
	 {
		 ones_umi = false;
		 umi_4();
	 }
	 for (int n = 0; n < le; n++)
	 {
		 ones_umi = false;
		 umi_5();
	 }	print("zari_max+"+zari_max);
	print("zari_k+"+zari_k);
	print("zari_d+"+lz);
	 for (int o = 0; o < lz; o++)
	 {	print("u6");
		 ones_umi = false;
		 umi_6();
	 }
	 kou_int = 0;
}
/// <summary>
/// Rebuilds the tank from nothing: it clears the timer and every saved count, then spawns each
/// kind's full cap, 20 in all. umidashi1 raises the counts back as it spawns.
/// </summary>
void umidashi_syoki(){
	print("umidashi_syoki");
	a_timer_on = 0;
	PlayerPrefs.SetInt("a_timer_on",0);
	RedFishInTank = 0;GreenFishInTank = 0;miru_k = 0;BlueFishInTank = 0;zari_k = 0;	zentai = 0;	PlayerPrefs.SetInt("zentai",zentai);
	PlayerPrefs.SetInt("koaka_k",RedFishInTank);PlayerPrefs.SetInt("kaeru_k",GreenFishInTank);
	PlayerPrefs.SetInt("miru_k",miru_k);PlayerPrefs.SetInt("ebi_k",BlueFishInTank);
	PlayerPrefs.SetInt("zari_k",zari_k);
umidashi1(koaka_max,1.3f,-4,0,3.4f,-2.5f,RedFishPrefab,1,false);
umidashi1(kaeru_max,1.3f,-4,0,3.4f,-2.5f,GreenFishPrefab,2,false);
umidashi1(miru_max,4.6f,2.7f,-1.114f,0,-2.5f,miru,4,false);

umidashi1(ebi_max,1.3f,-4,0,3.4f,-2.5f,BlueFishPrefab,5,false);
umidashi1(zari_max,-5f,-2f,-1.114f,3.4f,-2.5f,zari,6,false);
}
/// <summary>
/// Instantiates kazu copies of cha at a random x between the two x values, the given y, a random z
/// between the two z values and a random 0–90° turn about y. With sai false, each copy also raises
/// zentai and the counter for syurui (1, 2, 4, 5 or 6) and saves both. With sai true it only
/// recreates objects already counted.
/// </summary>
void umidashi1(int kazu,float xzahyou,float xzahyou2,float yzahyou,float zzahyou,float zzahyou2,GameObject cha,int syurui,bool sai){
	for(int i = 0; i < kazu; i++){
				ranx = UnityEngine.Random.Range(xzahyou,xzahyou2);ranz = UnityEngine.Random.Range(zzahyou,zzahyou2);
				ran_torqy = UnityEngine.Random.Range(0f,90f);
				koaka_i = Instantiate(cha);
				koaka_i.transform.position = new Vector3(ranx,yzahyou,ranz);
				koaka_i.transform.rotation = Quaternion.Euler(0,ran_torqy,0);
				if(sai == false){
	zentai = zentai+1;
	PlayerPrefs.SetInt("zentai",zentai);
					if(syurui == 1){
						RedFishInTank = RedFishInTank+1;
						PlayerPrefs.SetInt("koaka_k",RedFishInTank);
					}else if(syurui == 2){
						GreenFishInTank = GreenFishInTank+1;
						PlayerPrefs.SetInt("kaeru_k",GreenFishInTank);
					}else if(syurui == 4){
						miru_k = miru_k+1;
						PlayerPrefs.SetInt("miru_k",miru_k);
					}else if(syurui == 5){
						BlueFishInTank = BlueFishInTank+1;
						PlayerPrefs.SetInt("ebi_k",BlueFishInTank);
					}else if(syurui == 6){
						zari_k = zari_k+1;	PlayerPrefs.SetInt("zari_k",zari_k);
					}
			}
	}
}
void OnGUI(){
}
/// <summary>
/// Sets endDateTime. A fresh start saves now as ticks and ends 30 s later. A resume ends at saved +
/// 30 s and sets tyuto_umi so Update runs the catch-up once. Example: saved 12 s ago leaves 18 s.
/// </summary>
void timmer_kidou(){	print("timmer_kidou");
	a_startDateTime = DateTime.Now;
	if(a_timer_on == 0){
		a_timer_on = 1;
	PlayerPrefs.SetInt("a_timer_on",1);
	PlayerPrefs.SetString("a_startDateTime",a_startDateTime.Ticks.ToString());
	endDateTime = a_startDateTime + ts1;
	}else if(a_timer_on == 1){
	b_datetimeString = PlayerPrefs.GetString("a_startDateTime");
	// The stored string must be a tick count; an empty or non-numeric value makes long.Parse
	// throw.
	oldDateTime = new DateTime(long.Parse(b_datetimeString));
	ts2 = a_startDateTime-oldDateTime;
	ts3 = ts1-ts2;
	endDateTime = a_startDateTime + ts3;	tyuto_umi = true;
	}
}

/// <summary>
/// Quit and pause overwrite the saved ticks with the current moment, so a later resume measures
/// from that moment.
/// </summary>
void OnApplicationQuit(){
	a_startDateTime = DateTime.Now;
		PlayerPrefs.SetString("a_startDateTime",a_startDateTime.Ticks.ToString());
}
void OnApplicationPause(bool pauseStatus){
if(pauseStatus == true){
	a_startDateTime = DateTime.Now;
PlayerPrefs.SetString("a_startDateTime",a_startDateTime.Ticks.ToString());
}else{
	if(a_timer_on == 1){
		// huki_can makes the later hukatu2 skip recreating the saved counts and skip starting a
		// new chain.
		huki_can = true;
		hukatu_modo_on = 0;
	timmer_kidou();
	}
}
}
	void Update () {
// Moves a fresh catch marker on one frame later.
if(kou_int == 1){
kou_int = 2;
}
// Seven catches in tutorial step 2 move it to step 4 and show the tuto6 objects.
if(tuto_kaisu >= 7 &&score.tutorial == 2){

score.tutorial = 4;
tuto6.SetActive(true);
tuto6y.SetActive(true);
}
if(a_timer_on == 1){
ts = endDateTime - DateTime.Now;
			// Time is up. A pending catch-up either rebuilds the whole tank (huki_can false) or
			// runs hukatu2 with the current t3. Then the timer is switched off.
			if(ts<ts4){
			if(tyuto_umi == true){tyuto_umi = false;
				if(huki_can == false){
					umidashi_syoki();
				}else{				
				hukatu2();
				}
		}
				a_timer_on = 0;PlayerPrefs.SetInt("a_timer_on",0);
				ts = ts4;
			}else{
				if(tyuto_umi == true){tyuto_umi = false;
					
				// Remaining time in whole seconds, ignoring days; nokoru is the time already
				// passed, and t3 is the number of respawns it covers. Example: 21 s left gives
				// nokoru 9 and t3 = (int)(9 / 1.5) = 6.
				int s = ts.Seconds;int h = ts.Minutes*60;
				int d = ts.Hours*60*60;int all_byou = s +h + d;
				int nokoru = tim-all_byou;
				
						t3 = (int)(nokoru/hukatu_time);
				hukatu2();
			}
			}
	}
	
			
	// GetKey is true on every frame the button is held, so dragging catches each creature the ray
	// hits.
	if
		((Input.GetKey(KeyCode.Mouse0) && score.tutorial == 2) || (Input.GetKey(KeyCode.Mouse0) && score.tutorial == 100)
		){
		ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		if(Physics.Raycast(ray,out hit,1000)){
			// In each branch the tag picks the kind, and rock or a zero count blocks the catch. A
			// catch lowers the count and pays one bait, or huyo_point score at esa_yari_max, and
			// refreshes the labels.
			if(hit.collider.gameObject.transform.tag == "koaka" && rock == false&& RedFishInTank != 0){	
				RedFishInTank = RedFishInTank - 1;PlayerPrefs.SetInt("koaka_k",RedFishInTank);
				if(score.red_s < score.esa_yari_max){
					score.red_s = score.red_s + 1;PlayerPrefs.SetInt("red_s",score.red_s);
				}else{
						score.score_point = score.score_point + huyo_point;
	PlayerPrefs.SetInt("score_point",score.score_point);
				}
				zentai = zentai - 1;
				PlayerPrefs.SetInt("zentai",zentai);
				label_h();
				if(kou_int == 0){kou_int = 1;
}
				// A running chain keeps hukatu_modo_on above 0, so a second chain is not started.
				if(hukatu_modo_on == 0){
					hukatu_modo_on = 1;
					if(a_timer_on == 0){
					timmer_kidou();
					PlayerPrefs.SetInt("a_timer_on",1);
					}
					StartCoroutine("hukatu_modo",hukatu_time);
				}
				// The recovery effect is placed where the caught creature was.
				kaihuku_i = Instantiate(RecoveryEffectPrefab);
					se_i = Instantiate(SoundEffectPrefab);
				kaihuku_i.transform.position = hit.collider.gameObject.transform.position;
				Destroy(hit.collider.gameObject);
				tuto_kaisu = tuto_kaisu + 1;
			}else if(hit.collider.gameObject.transform.tag == "kaeru" && rock == false && GreenFishInTank != 0){	
				GreenFishInTank = GreenFishInTank - 1;PlayerPrefs.SetInt("kaeru_k",GreenFishInTank);
				if(score.green_s < score.esa_yari_max){
					score.green_s = score.green_s + 1;PlayerPrefs.SetInt("green_s",score.green_s);
				}else{
					score.score_point = score.score_point + huyo_point;
	PlayerPrefs.SetInt("score_point",score.score_point);
				}
				zentai = zentai - 1;
				PlayerPrefs.SetInt("zentai",zentai);
				label_h();
				if(kou_int == 0){kou_int = 1;
}
				if(hukatu_modo_on == 0){
					hukatu_modo_on = 1;
			if(a_timer_on == 0){			timmer_kidou();
					PlayerPrefs.SetInt("a_timer_on",1);}
					StartCoroutine("hukatu_modo",hukatu_time);
				}
				kaihuku_i = Instantiate(RecoveryEffectPrefab);
				se_i = Instantiate(SoundEffectPrefab);
				kaihuku_i.transform.position = hit.collider.gameObject.transform.position;

				Destroy(hit.collider.gameObject);
				tuto_kaisu = tuto_kaisu + 1;
			}else if(hit.collider.gameObject.transform.tag == "miru" && rock == false&& miru_k != 0){	
				miru_k = miru_k - 1;PlayerPrefs.SetInt("miru_k",miru_k);
				if(score.why_s < score.esa_yari_max){
					score.why_s = score.why_s + 1;PlayerPrefs.SetInt("why_s",score.why_s);
				}else{
					score.score_point = score.score_point + huyo_point;
	PlayerPrefs.SetInt("score_point",score.score_point);
				}
				zentai = zentai - 1;
				PlayerPrefs.SetInt("zentai",zentai);
				label_h();
				if(kou_int == 0){kou_int = 1;
}
				if(hukatu_modo_on == 0){
					hukatu_modo_on = 1;
					if(a_timer_on == 0){
					timmer_kidou();
					PlayerPrefs.SetInt("a_timer_on",1);
					}
					StartCoroutine("hukatu_modo",hukatu_time);
				}
				kaihuku_i = Instantiate(RecoveryEffectPrefab);
					se_i = Instantiate(SoundEffectPrefab);
				kaihuku_i.transform.position = hit.collider.gameObject.transform.position;

				Destroy(hit.collider.gameObject);
				tuto_kaisu = tuto_kaisu + 1;
			}else if(hit.collider.gameObject.transform.tag == "ebi" && rock == false && BlueFishInTank != 0){	
				BlueFishInTank = BlueFishInTank - 1;PlayerPrefs.SetInt("ebi_k",BlueFishInTank);
				if(score.blue_s < score.esa_yari_max){
					score.blue_s = score.blue_s + 1;PlayerPrefs.SetInt("blue_s",score.blue_s);
				}else{
					score.score_point = score.score_point + huyo_point;
	PlayerPrefs.SetInt("score_point",score.score_point);
				}
				zentai = zentai - 1;
				PlayerPrefs.SetInt("zentai",zentai);
				label_h();
			if(kou_int == 0){kou_int = 1;
}
				if(hukatu_modo_on == 0){
					hukatu_modo_on = 1;
			if(a_timer_on == 0){
					timmer_kidou();
					PlayerPrefs.SetInt("a_timer_on",1);
			}
					StartCoroutine("hukatu_modo",hukatu_time);
				}
				kaihuku_i = Instantiate(RecoveryEffectPrefab);
				se_i = Instantiate(SoundEffectPrefab);
				kaihuku_i.transform.position = hit.collider.gameObject.transform.position;

				Destroy(hit.collider.gameObject);
				tuto_kaisu = tuto_kaisu + 1;
			}else if(hit.collider.gameObject.transform.tag == "zari" && rock == false && zari_k != 0 ){	
				zari_k = zari_k - 1;	PlayerPrefs.SetInt("zari_k",zari_k);
				if(score.yell_s < score.esa_yari_max){
					score.yell_s = score.yell_s + 1;PlayerPrefs.SetInt("yell_s",score.yell_s);
				}else{
					score.score_point = score.score_point + huyo_point;
	PlayerPrefs.SetInt("score_point",score.score_point);
				}
				zentai = zentai - 1;
				PlayerPrefs.SetInt("zentai",zentai);
				label_h();
if(kou_int == 0){kou_int = 1;
}
				if(hukatu_modo_on == 0){
					hukatu_modo_on = 1;
					if(a_timer_on == 0){
					timmer_kidou();
					PlayerPrefs.SetInt("a_timer_on",1);
					}
					StartCoroutine("hukatu_modo",hukatu_time);
				}
				kaihuku_i = Instantiate(RecoveryEffectPrefab);
					se_i = Instantiate(SoundEffectPrefab);
				kaihuku_i.transform.position = hit.collider.gameObject.transform.position;

				Destroy(hit.collider.gameObject);
				tuto_kaisu = tuto_kaisu + 1;
			}
		}
		
	}


}
/// <summary>
/// Set by a resuming timmer_kidou; Update uses it once for the catch-up.
/// </summary>
bool tyuto_umi;
/// <summary>
/// Respawns owed for time passed while away, computed in Update.
/// </summary>
int t3;
bool scal_f;
public GameObject tuto4;	public GameObject tuto6;	public GameObject tuto6y;
/// <summary>
/// Score paid per catch once that bait is at its cap; Start sets it to 50.
/// </summary>
int huyo_point;
/// <summary>
/// Catches counted for the tutorial; seven move step 2 on.
/// </summary>
public int tuto_kaisu;
}
