/*
 * Fills a collection screen from the shared score object. On start it shows the tank capacity and
 * current count in two labels. On the object named kurage_dashi2 it also switches each of eight
 * display pairs by a per-kind count.
 */
using UnityEngine;

public class KurageDisplay : MonoBehaviour {
	
	private score score;
	
	public GameObject kurage1;
	public GameObject kurage1Alt;
	
	public GameObject kurage2;
	public GameObject kurage2Alt;
	
	public GameObject kurage3;
	public GameObject kurage3Alt;
	
	public GameObject kurage4;
	public GameObject kurage4Alt;
	
	public GameObject kurage5;
	public GameObject kurage5Alt;

	public GameObject kurage6;
	public GameObject kurage6Alt;

	public GameObject kurage7;
	public GameObject kurage7Alt;

	public GameObject kurage8;
	public GameObject kurage8Alt;

	public UILabel suisou_l;
	public UILabel suisou_max;
	// Use this for initialization
	void Start () {

		score = GameObject.Find ("score").GetComponent<score> ();
		
		use_h ();

		suisou_max.text =  score.suisou_max.ToString();

		suisou_l.text = score.suisou_s.ToString();
		
	}

	public void use_h(){
		
		// Any other object name changes no display objects.
		if (transform.name == "kurage_dashi") {
			g_use ();
		} else if (transform.name == "kurage_dashi2") {
			g_use2 ();
		}
		
	}
	
	public void g_use (){
		
	}
	
	public void g_use2 (){
		
		score = GameObject.Find ("score").GetComponent<score> ();
		
		keisan (score.kurage1_1_pn, kurage1, kurage1Alt);
		keisan (score.kurage2_1_pn, kurage2, kurage2Alt);
		keisan (score.kurage3_1_pn, kurage3, kurage3Alt);
		keisan (score.kurage4_1_pn, kurage4, kurage4Alt);
		keisan (score.kurage5_1_pn, kurage5, kurage5Alt);
		keisan (score.kurage6_1_pn, kurage6, kurage6Alt);
		keisan (score.kurage7_1_pn, kurage7, kurage7Alt);
		keisan (score.kurage8_1_pn, kurage8, kurage8Alt);

	}
	
	/// <summary>
	/// A count of 0 shows the Alt object and hides the main one, and 1 or more does the reverse. A
	/// negative count leaves both as they are.
	/// </summary>
	void keisan(int kou, GameObject ac, GameObject dac){
		
		if (kou == 0) {
			
			ac.SetActive (false);
			dac.SetActive (true);
			
		} else if (kou >= 1) {
			
			ac.SetActive (true);
			dac.SetActive (false);
			
		}
		
	}

	// Update is called once per frame
	void Update () {
	
	}
}
