/*
 * Fills a UISprite as a gauge of score.count_t over score.end_bust, recomputed every frame and
 * left unchanged whenever the ratio is negative.
 */
using UnityEngine;

public class esa_gage : MonoBehaviour
{
		private UISprite sliderCtrl;
		score score;
	private float timeElapsed;
		void Start ()
		{
				sliderCtrl = transform. GetComponent <UISprite>();
				sliderCtrl.fillAmount = 1f;
		score = GameObject.Find("score").GetComponent<score>();
		timeElapsed = score.end_bust/score.count_t;
		}

		// Update is called once per frame
		void Update(){
			timeElapsed = score.count_t/score.end_bust;
			
			if(timeElapsed >= 0.0f){
				sliderCtrl.fillAmount = timeElapsed;
			}
	
	}
	
}
