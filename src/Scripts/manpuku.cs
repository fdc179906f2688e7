using UnityEngine;

public class manpuku : MonoBehaviour {
	
private UILabel label;

	
private score score;

	// Use this for initialization
	void Start () {
		
		label = transform.GetComponent<UILabel> ();
		
		score = GameObject.Find("score").GetComponent<score> ();
				
	}
	
	// Update is called once per frame
	void Update () {
		
		// Rewritten every frame, so it always follows manpuku_dosu.
		label.text = score.manpuku_dosu.ToString ();	
	}
}
