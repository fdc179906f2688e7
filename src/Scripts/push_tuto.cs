/*
 * Handles a click on a tutorial panel: the object's name picks the tutorial stage written to the
 * shared score object, then the panel hides itself.
 */
using UnityEngine;

//チュートリアルのパネル tuto1 tuto4 tuto10 を押したとき
public class push_tuto : MonoBehaviour {

	score score;
	public haichi haichi;

	void Start () {
		// The object must be named exactly "score"; a missing one leaves this field null and
		// OnClick fails on its first branch.
		score = GameObject.Find ("score").GetComponent<score> ();
	}

	void OnClick () {
		//button tuto1
		if (transform.name == "tuto1") {
			score.tutorial = 1;
			haichi.tuto2m ();
			gameObject.SetActive (false);
		}
		//button tuto4
		else if (transform.name == "tuto4") {
			score.tutorial = 2;
			gameObject.SetActive (false);
		}
		//button tuto10
		else if (transform.name == "tuto10") {
			score.tutorial = 100;
			// Only stage 100 goes into PlayerPrefs, under the key score's Awake reads, so stages 1
			// and 2 are lost when the game restarts.
			PlayerPrefs.SetInt ("tutorial", score.tutorial);
			gameObject.SetActive (false);
		}
	}
}
