/*
 * Forwards parameterless calls on its own object to a CatchController. Like BowlZoneRelay, it sets
 * InBowl while the object named "ow" is inside its trigger.
 */
using UnityEngine;

public class CatchZoneRelay : MonoBehaviour {

	public CatchController Controller;
	
	void Start () {
	
	}

	void Update () {
	
	}
								void get_col_t() {
		Controller.get_col_t();
		}
		void m_move_f() {
			Controller.m_move_f();
		}
		void get_col_f() {
			Controller.get_col_f();
		}
		/// <summary>
		/// Clears the scoop lock directly instead of going through a controller method.
		/// </summary>
		void ones_f() {
			Controller.ones = false;
		}
		
		void OnTriggerEnter(Collider other) {
		
		if(other.transform.name == "ow") {
		Controller.InBowl = true;
		}
		}
		void OnTriggerExit(Collider other) {
		if(other.transform.name == "ow") {
		Controller.InBowl = false;
		}	
		}
}
