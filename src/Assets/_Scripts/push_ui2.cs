/*
 * On click, unless locked and only when tutorial is 100, sets the lock and shows kura_name.
 */
using UnityEngine;

public class push_ui2 : MonoBehaviour {
	private score score;
	public GameObject kura_name;


	// Use this for initialization
	void Start () {
		score = GameObject.Find ("score").GetComponent<score> ();
	}
	
	void OnClick () {
		if (!score.b_rock2 && score.tutorial == 100) {
			score.b_rock2 = true;
			kura_name.SetActive (true);
		}
	}
}
