/*
 * Counts down the bait wait in real time, so it carries on across restarts through the saved flag
 * and start ticks. time_serch either starts a new wait or reloads the saved start, then copies
 * def_t into end_bust. score is assigned only in time_serch, so time_serch must run before Update
 * sees the flag at 1.
 */
using UnityEngine;
using System;

//エサの待ち時間：score.bust_time を実時間で数え下げ、終わったら haichi.timmer_eff
public class tes_timer2 : MonoBehaviour {

	public int t_timer_on;
	score score;
	haichi haichi;
	DateTime b_startDateTime;

	void Start () {
		haichi = GameObject.Find ("Main Camera").GetComponent<haichi> ();
		t_timer_on = PlayerPrefs.GetInt ("t_timer_on");
		if (t_timer_on == 1) {
			haichi.timmer_on ();
		}
	}

	//0なら今から数え始め、1なら保存した時刻から続ける
	public void time_serch () {
		score = GameObject.Find ("score").GetComponent<score> ();
		haichi = GameObject.Find ("Main Camera").GetComponent<haichi> ();
		if (t_timer_on == 0) {
			t_timer_on = 1;
			b_startDateTime = DateTime.Now;
			PlayerPrefs.SetInt ("t_timer_on", t_timer_on);
			PlayerPrefs.SetString ("b_startDateTime", b_startDateTime.Ticks.ToString ());
		} else {
			b_startDateTime = new DateTime (long.Parse (PlayerPrefs.GetString ("b_startDateTime")));
		}
		score.end_bust = score.def_t;
	}

	void Update () {
		if (t_timer_on == 1) {
			// Example: with def_t 60 and 45 seconds since the start, bust_time is 15. Past 60
			// seconds it turns negative, count_t stays 0, and timmer_eff is called on each Update
			// while the flag is 1.
			score.bust_time = score.def_t - (float)(DateTime.Now - b_startDateTime).TotalSeconds;
			score.count_t = Math.Max (0, score.bust_time);
			haichi.count.text = ((int)score.count_t).ToString ();
			if (score.bust_time <= 0) {
				haichi.timmer_eff ();
			}
		}
	}
}
