/*
 * Plays a colour animation on this object's Animator chosen by score.sui1_bg, once at start and
 * again whenever score.kurage_col is set. col_henka stops Update from replaying it every frame. It
 * is cleared two seconds after each play, so while kurage_col stays true the animation restarts
 * every two seconds.
 */
using UnityEngine;

public class kurage_col : MonoBehaviour {
	
	
private score score;


private Animator anim;
private bool col_henka;

	// Use this for initialization
	void Start () {
	
		score = GameObject.Find ("score").GetComponent<score> ();
		anim = GetComponent<Animator>();
		col_kensaku ();
		
	}
	
	// Update is called once per frame
	void Update () {
		if (score.kurage_col == true && col_henka == false) {
			col_henka = true;
			col_kensaku ();
			
		}
	
	}
	
	void col_kensaku (){
		col_kensaku2 (score.sui1_bg);
		
	}
	void col_kensaku2 (int hikaku) {
		
		// Any value not listed, including 0, 4 and 6, plays kura_c0.
		if(hikaku==1){
				anim.Play ("kura_c2");
		}else if(hikaku==2){
				anim.Play ("kura_c3");
		}else if(hikaku==3){
				anim.Play ("kura_c4");
		}else if(hikaku==5){
				anim.Play ("kura_c6");
		}else if(hikaku==7){
				anim.Play ("kura_c8");
		}else{
				anim.Play ("kura_c0");
		}
		
		Invoke("col_henka_f",2);
	
	}
	
	void col_henka_f (){
		col_henka = false ;
	}
	
}
