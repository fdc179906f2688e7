/*
 * Lowers fullness by one for every 15 real minutes, including the time the game was closed. Awake
 * restores or starts the clock and then runs Update once, so time that passed while the game was
 * closed counts at once. reset refills fullness to 100 and restarts the clock.
 */
using UnityEngine;
using System;

//空腹タイマー：最後にエサを食べてからの実時間で満腹度が減る
public class tes_timer3 : MonoBehaviour {

	public int t_timer_on_m;
	score score;
	DateTime m_startDateTime;
	//満腹度が1減る分数
	int heru_m = 15;

	void Awake () {
		score = GameObject.Find ("score").GetComponent<score> ();
		t_timer_on_m = PlayerPrefs.GetInt ("t_timer_on_m");
		time_serch ();
		Update ();
	}

	//0なら今から数え始め、1なら保存した時刻から続ける
	public void time_serch () {
		if (t_timer_on_m == 0) {
			t_timer_on_m = 1;
			m_startDateTime = DateTime.Now;
			PlayerPrefs.SetInt ("t_timer_on_m", t_timer_on_m);
			PlayerPrefs.SetString ("m_startDateTime", m_startDateTime.Ticks.ToString ());
		} else {
			m_startDateTime = new DateTime (long.Parse (PlayerPrefs.GetString ("m_startDateTime")));
		}
	}

	public void reset () {
		score.manpuku_dosu = 100;
		PlayerPrefs.SetInt ("manpuku_dosu", score.manpuku_dosu);
		t_timer_on_m = 0;
		time_serch ();
	}

	void Update () {
		// Example: 47 minutes elapsed gives heru 3. The start moves forward 45 minutes, carrying
		// the other 2, and fullness drops by 3, never below 0.
		int heru = (int)((DateTime.Now - m_startDateTime).TotalMinutes / heru_m);
		if (heru > 0) {
			m_startDateTime = m_startDateTime.AddMinutes (heru * heru_m);
			PlayerPrefs.SetString ("m_startDateTime", m_startDateTime.Ticks.ToString ());
			score.manpuku_dosu = Math.Max (0, score.manpuku_dosu - heru);
			PlayerPrefs.SetInt ("manpuku_dosu", score.manpuku_dosu);
		}
	}
}
