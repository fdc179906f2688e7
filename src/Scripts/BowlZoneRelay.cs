/*
 * Sets the controller's InBowl flag while the object named "ow" is inside this trigger collider.
 */
using UnityEngine;

public class BowlZoneRelay : MonoBehaviour {
	
	public CatchController Controller;
	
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
