/*
 * Animates three dots as a loading indicator. A coroutine started at Start moves the visible dot
 * from 1 to 2 to 3 and back to 1, one step every half second. The cycle repeats while loop_f is
 * false.
 */
using UnityEngine;
using System.Collections;

public class ochi_load_ten :MonoBehaviour{

	public GameObject Dot1;
	public GameObject Dot2;
	public GameObject Dot3;
	
	private bool loop_f;
	
	// Use this for initialization
	void Start () {
	
		StartCoroutine(ten_mot(0.5f));
		
	}
	
	// Update is called once per frame
	void Update () {
	
		
	}
	
	IEnumerator ten_mot(float time){
		
		while (loop_f == false) {
			yield return new WaitForSeconds (time);
		
			Dot2.SetActive (true);
			Dot1.SetActive (false);
	
			yield return new WaitForSeconds (time);
		
			Dot3.SetActive (true);
			Dot2.SetActive (false);
		
			yield return new WaitForSeconds (time);

			Dot1.SetActive (true);
			Dot3.SetActive (false);
		
			// Yields one more frame after each full cycle before the loop condition is checked
			// again.
			yield return null;
		}
	}
	
}
