/*
 * At Start, writes one result value from the shared score into this object's UILabel, chosen by
 * the object's name: the caught count, the best score, the points gained this round, or the total
 * points. The label is not refreshed later.
 */
using UnityEngine;

public class label_m2 : MonoBehaviour {

	private score score;
	
	public UILabel label;

	// Use this for initialization
	void Start () {
		
		score = GameObject.Find ("score").GetComponent<score> ();
		label = transform.GetComponent<UILabel>();
		
		if(transform.name == "score_s0"){
		
			label.text = score.score_kin.ToString();
		}else if(transform.name == "score_b0"){
			
			label.text = score.b_score.ToString();
			
		}else if(transform.name == "score_g0"){
		
			label.text = score.score_point_kakutoku.ToString();
		
		}else if(transform.name == "score_gt"){
		
			label.text = score.score_point.ToString();
			
		}
		
	}
	
	// Update is called once per frame
	void Update () {
		
				
	}
	
}
