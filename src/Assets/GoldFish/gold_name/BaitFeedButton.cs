/*
 * Handles a click on one of five bait buttons. The object's own name picks the bait colour. If the
 * shared score holds at least one of that bait, one is spent and the new count is saved to
 * PlayerPrefs, then haichi spawns bait kind 1 to 5 and bust_on is called.
 */
using UnityEngine;

public class BaitFeedButton : MonoBehaviour {
	public haichi haichi;
	score score;
	// Use this for initialization
	void Start () {
	}
	
	void OnClick(){
		
		score = GameObject.Find("score").GetComponent<score>();
		// Tutorial step 4 moves to 5 on any click, even when no bait is left or the name matches
		// no branch.
		if(score.tutorial == 4){
			score.tutorial = 5;
			haichi.tuto9mm();
		}
		if(transform.name == "w_wh" && score.why_s > 0){
			score.why_s = score.why_s - 1;
			PlayerPrefs.SetInt("why_s",score.why_s);
			haichi.SpawnBait(1);
			haichi.bust_on();
		}else if(transform.name == "w_red" && score.red_s > 0){
			score.red_s = score.red_s - 1;
			PlayerPrefs.SetInt("red_s",score.red_s);
			haichi.SpawnBait(2);
			haichi.bust_on();
		}else if(transform.name == "w_blue" && score.blue_s > 0){
			score.blue_s = score.blue_s - 1;
			PlayerPrefs.SetInt("blue_s",score.blue_s);
			haichi.SpawnBait(3);
			haichi.bust_on();
		}else if(transform.name == "w_yell" && score.yell_s > 0){
			score.yell_s = score.yell_s - 1;
			PlayerPrefs.SetInt("yell_s",score.yell_s);
			haichi.SpawnBait(4);
			haichi.bust_on();
		}else if(transform.name == "w_green" && score.green_s > 0){
			score.green_s = score.green_s - 1;
			PlayerPrefs.SetInt("green_s",score.green_s);
			haichi.SpawnBait(5);
			haichi.bust_on();
		}
	}
	// Update is called once per frame
	void Update () {
	}
}
