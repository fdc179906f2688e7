/*
 * Awake restores the saved birth time or starts one through reset; each Update sets taicyou to the
 * hours since then. At half of chigyo the size is 1.35, and at chigyo or beyond it is 1.7.
 */
using UnityEngine;
using System;

//成長タイマー：生まれてからの実時間(時間)が体長になり、大きさは1から1.7まで
public class tes_timer4 : MonoBehaviour {

	score score;
	DateTime g_startDateTime;

	void Awake () {
		score = GameObject.Find ("score").GetComponent<score> ();
		string g_datetimeString = PlayerPrefs.GetString ("g_startDateTime");
		if (g_datetimeString == "") {
			reset ();
		} else {
			g_startDateTime = new DateTime (long.Parse (g_datetimeString));
			Update ();
		}
	}

	public void reset () {
		g_startDateTime = DateTime.Now;
		PlayerPrefs.SetString ("g_startDateTime", g_startDateTime.Ticks.ToString ());
		Update ();
	}

	void Update () {
		score.taicyou = (float)(DateTime.Now - g_startDateTime).TotalHours;
		score.taicyou_s = 1 + 0.7f * Math.Min (1, score.taicyou / score.chigyo);
	}
}
