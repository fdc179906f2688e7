/*
 * On click, and only while ene_all.zentai differs from zentai_fix, sets the shared score ad flags,
 * shows an AppLovin interstitial and then calls ene_all.umi_douga.
 */
using UnityEngine;

public class InterstitialAdButton : MonoBehaviour {
	
	private score score;
	
	public ene_all ene_all;
	
	// Use this for initialization
	void Start () {
	
		score = GameObject.Find ("score").GetComponent<score> ();
		
	}
	
	// Update is called once per frame
	void Update () {
	
				
	}
	
	void OnClick(){

				if (ene_all.zentai != ene_all.zentai_fix) {
						
						score.tap_action = true;
						score.koukoku = true;
						
						AppLovin.ShowInterstitial();

					
						hukatu ();

				
				}
		
	}
	
	void hukatu (){
				print ("ene_all.umi_douga");
				ene_all.umi_douga ();
	
	}
}
