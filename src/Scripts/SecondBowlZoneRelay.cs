/*
 * Sets InBowl2 on the controller while the object named "ow2" is inside this trigger.
 */
using UnityEngine;

public class SecondBowlZoneRelay : MonoBehaviour {
	
	public CatchController Controller;
	
	void OnTriggerEnter(Collider other) {
		
		if(other.transform.name == "ow2") {
			Controller.InBowl2 = true;
		}
	}
	void OnTriggerExit(Collider other) {
		if(other.transform.name == "ow2") {
			Controller.InBowl2 = false;
		}	
	}
}
