/*
 * Handles three buttons, told apart by the name of the object this script sits on: pausing,
 * retrying, and closing the pause panel. Start must find a "score" object carrying the score and
 * ad components.
 */
using UnityEngine;

public class PauseMenu : MonoBehaviour {
	
	score score;
	GoogleMobileAdsDemoScript GoogleMobileAdsDemoScript;
	public GameObject ParentPanel;
	public GameObject WinPanel;
	
	void Start () {
		score = GameObject.Find("score").GetComponent<score>();
		GoogleMobileAdsDemoScript = GameObject.Find("score").GetComponent<GoogleMobileAdsDemoScript>();
	}
	
	void Update () {
	
	}
	void OnClick() {
		if(transform.name == "pose") {

			CatchController poi_ne = GameObject.Find("poi").GetComponent<CatchController>();
			// Pausing is refused while input is already locked, while a game over is pending, or
			// while any quadrant is draining.
			if(!poi_ne.g_o_ones && !poi_ne.rock_poi && !poi_ne.DamagingR1 && !poi_ne.DamagingR2 && !poi_ne.DamagingL1 && !poi_ne.DamagingL2) {
				poi_ne.rock_poi = true;
				WinPanel.SetActive(true);
			}
		}
		// Shows the banner only if it has not been shown yet, then reloads through the "load"
		// scene.
		if(transform.name == "retray2") {
			if(score.baner_f == 1) {
				score.baner_f = 0;
				GoogleMobileAdsDemoScript.RequestBanner();
				GoogleMobileAdsDemoScript.bannerView.Show();
			}

			UnityEngine.SceneManagement.SceneManager.LoadSceneAsync("load");

		}
		// Unlocks input on the controller and closes the pause panel.
		if(transform.name == "no_g") {
			CatchController poi_ne = GameObject.Find("poi").GetComponent<CatchController>();
			poi_ne.rock_poi = false;
			ParentPanel.SetActive(false);
		}
	}
}
