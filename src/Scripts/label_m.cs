/*
 * Fills this object's UILabel once at Start according to the GameObject's name. Price objects show
 * a price field read from the shared score component, and name objects show fixed background
 * titles in Japanese or English. A name that matches no branch leaves the label text unchanged.
 * label_k is public, so calling it again refreshes the prices after they change in score.
 */
using UnityEngine;

public class label_m : MonoBehaviour {

	private UILabel label;
	
	private score score;
	
	// Use this for initialization
	void Start () {
		
		// Read from this same GameObject, so the UILabel must sit beside this component or label
		// stays null.
		label = transform.GetComponent<UILabel> ();
		score = GameObject.Find ("score").GetComponent<score> ();
		label_k ();
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	/// <summary>
	/// Names are compared exactly and case-sensitively, so renaming a scene object stops its label
	/// from being set. Each kakakuN and kakaku_bgN name maps to the field with the same number.
	/// There are eight item prices and nine background prices, while the titles go up to 10.
	/// </summary>
	public void label_k () {
		
		if (transform.name == "kakaku1n") {
			
			label.text = score.k_01nprice.ToString ();
		} else if (transform.name == "kakaku2n") {
			
			label.text = score.k_02nprice.ToString ();
		} else if (transform.name == "kakaku3n") {
			
			label.text = score.k_03nprice.ToString ();
		} else if (transform.name == "kakaku4n") {
			
			label.text = score.k_04nprice.ToString ();
		} else if (transform.name == "kakaku5n") {
			
			label.text = score.k_05nprice.ToString ();
		} else if (transform.name == "kakaku6n") {
			
			label.text = score.k_06nprice.ToString ();
		} else if (transform.name == "kakaku7n") {
			
			label.text = score.k_07nprice.ToString ();
		} else if (transform.name == "kakaku8n") {
			
			label.text = score.k_08nprice.ToString ();
		} else if (transform.name == "kakaku_bg1") {
			
			label.text = score.bg_nedan1.ToString ();
		} else if (transform.name == "kakaku_bg2") {
			
			label.text = score.bg_nedan2.ToString ();
		} else if (transform.name == "kakaku_bg3") {
			
			label.text = score.bg_nedan3.ToString ();
		} else if (transform.name == "kakaku_bg4") {
			
			label.text = score.bg_nedan4.ToString ();
		} else if (transform.name == "kakaku_bg5") {
			
			label.text = score.bg_nedan5.ToString ();
		} else if (transform.name == "kakaku_bg6") {
			
			label.text = score.bg_nedan6.ToString ();
		} else if (transform.name == "kakaku_bg7") {
			
			label.text = score.bg_nedan7.ToString ();
		} else if (transform.name == "kakaku_bg8") {
			
			label.text = score.bg_nedan8.ToString ();
		} else if (transform.name == "kakaku_bg9") {
			
			label.text = score.bg_nedan9.ToString ();
		} else if (transform.name == "name_bg_j1") {
			
			label.text = "背景1" ;
		} else if (transform.name == "name_bg_j2") {
			
			label.text = "背景2" ;
		} else if (transform.name == "name_bg_j3") {
			
			label.text = "背景3" ;
		} else if (transform.name == "name_bg_j4") {
			
			label.text = "背景4" ;
		} else if (transform.name == "name_bg_j5") {
			
			label.text = "背景5";
		} else if (transform.name == "name_bg_j6") {
			
			label.text = "背景6"  ;
		} else if (transform.name == "name_bg_j7") {
			
			label.text = "背景7" ;
		} else if (transform.name == "name_bg_j8") {
			
			label.text = "背景8"  ;
		} else if (transform.name == "name_bg_j9") {
			
			label.text = "背景9";
		} else if (transform.name == "name_bg_j10") {
			
			label.text = "背景10" ;
		}else if (transform.name == "name_bg_e1") {
			
			label.text = "buckground1";
		} else if (transform.name == "name_bg_e2") {
			
			label.text = "buckground2";
		} else if (transform.name == "name_bg_e3") {
			
			label.text = "buckground3";
		} else if (transform.name == "name_bg_e4") {
			
			label.text = "buckground4" ;
		} else if (transform.name == "name_bg_e5") {
			
			label.text = "buckground5" ;
		} else if (transform.name == "name_bg_e6") {
			
			label.text = "buckground6";
		} else if (transform.name == "name_bg_e7") {
			
			label.text = "buckground7" ;
		} else if (transform.name == "name_bg_e8") {
			
			label.text = "buckground8";
		} else if (transform.name == "name_bg_e9") {
			
			label.text = "buckground9" ;
		} else if (transform.name == "name_bg_e10") {
			
			label.text = "buckground10" ;
		}
		
		
	}
}
