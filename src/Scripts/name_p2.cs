/*
 * When "ok_name2" is clicked while score.n_f is 2, plays the close animation and a sound, hides
 * the panel a second later, and returns n_f to 1 so the name_p buttons accept input again.
 */
using UnityEngine;

public class name_p2 : MonoBehaviour {
	
	private score score;

	public GameObject PanelRoot ;
	
	public GameObject open_se;

	private GameObject se_i;
	
	// Use this for initialization
	void Start () {
	
		score = GameObject.Find ("score").GetComponent<score> ();
		
		
	}
	
	void open_s (){
		se_i = Instantiate(open_se);
	}
	
	// Update is called once per frame
	void Update () {
	
		
	}
	
	void OnClick(){
		
		if(transform.name == "ok_name2" && score.n_f == 2){
			
			Animator anim = PanelRoot.GetComponent<Animator> ();
			open_s ();
			anim.Play ("close");
			
			Invoke ("oya_f",1);
			score.n_f = 1;
			
		}
	}
	
	void oya_f (){
		PanelRoot.SetActive (false);
	}
}
