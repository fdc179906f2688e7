/*
 * Handles a yes/no choice on a dialog panel. "yes" sets the shared score flags, plays a sound and
 * shows an AppLovin interstitial, then closes the panel with an animation and resets the catch
 * points. "no" adds the caught points to the saved total, records this round's results and best
 * score in PlayerPrefs, can re-show a banner, and loads the result scene. The ones flag blocks
 * further clicks until kesu runs half a second after the close; on the "no" path it stays set
 * while the scene changes.
 */
using UnityEngine;

public class AdDialog  : MonoBehaviour {
		
	private score score;

		
	public GameObject PanelRoot ;
	

	
	public GameObject sound_se ;
		
	public CatchController Points;
	
	/// <summary>
	/// Double-tap guard: set on the first accepted click and cleared only in kesu.
	/// </summary>
	private bool ones;
	
	private GoogleMobileAdsDemoScript GoogleMobileAdsDemoScript;
	// Use this for initialization
	void Start () {
		
		GoogleMobileAdsDemoScript = GameObject.Find ("score").GetComponent<GoogleMobileAdsDemoScript> ();
		
		score = GameObject.Find ("score").GetComponent<score> ();
		
	}
	
	// Update is called once per frame
	void Update () {
	
		
	}
	
	void OnClick(){

				if (transform.name == "yes" && ones == false) {
						
						score.tap_action = true;
						score.koukoku = true;
			
						ones = true;
						
						sound_se.SetActive(true);
						
						score.tap_action = true;
						score.koukoku = true;
						score.applovin_kaisu = 0;
					
						AppLovin.ShowInterstitial();
					
						huki_syori ();
				} else if (transform.name == "no" && ones == false) {
				ones = true ;
					result_l ();
				}
		
	}
	
	
	void result_l (){

		
		// Adds this round's points to the running total before saving, so the result scene reads
		// the updated value; e.g. a total of 120 plus 30 caught stores 150.
		score.score_point = score.score_point + Points.point;
		
		PlayerPrefs.SetInt ("score_point", score.score_point);
		
		score.score_kin = Points.hiki ;
		
		score.score_point_kakutoku = Points.point;
		
		PlayerPrefs.SetInt ("score_esa", 2);

		
		// The best score only moves up; an equal count leaves it and its saved value unchanged.
		if (Points.hiki > score.b_score) {
			
			score.b_score  = Points.hiki ;
			PlayerPrefs.SetInt ("b_score", Points.hiki);
		}
		
		// baner_f of 1 means a banner should come back; it is cleared first so the banner is
		// requested once.
		if(score.baner_f == 1){
			score.baner_f = 0;
			GoogleMobileAdsDemoScript.RequestBanner();
			GoogleMobileAdsDemoScript.bannerView.Show();
		}
		
		FadeManager.Instance.LoadLevel("result", 0.3f);
	}
	
	void huki_syori (){
	
		Animator anim = PanelRoot.GetComponent<Animator>();
		
		anim.Play("close");
		
		Points.Reset ();
	
		// The delay lets the close animation play before the panel is hidden, and ones stays true
		// until then.
		Invoke ("kesu",0.5f);
	
	}
	
	void kesu (){
		ones = false;
				PanelRoot.SetActive (false);
	}
}
