using UnityEngine;

public class k_name : MonoBehaviour {
	
	private score score;
	
	UILabel label;

	// Use this for initialization
	void Start () {
		name_henkou();

	}

	/// <summary>
	/// Replaces score.k_name1_1 with the saved value every time, then shows it.
	/// </summary>
	public void name_henkou(){
		

		score = GameObject.Find ("score").GetComponent<score> ();
		
		label = GetComponent<UILabel>();
		
		score.k_name1_1 =  PlayerPrefs.GetString("k_name1_1");
		
		label.text = score.k_name1_1;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
