/*
 * Moves this object to (0,10,0) over four seconds with an iTween ease, and for the first two
 * seconds only also turns it smoothly to face that point.
 */
using UnityEngine;
using System.Collections;

public class JellyfishMotion : MonoBehaviour {
	Vector3 target_pos;
	int walking_rot;
	void Start () {
		Hashtable a = new Hashtable();
		target_pos = new Vector3(0,10,0);
		a.Add("position",target_pos);
		a.Add("time",4.0f);
		a.Add("easetype","easeInOutQuad");
		a.Add("oncompletetarget",gameObject);
		a.Add("oncomplete","AnimationEnd");
		iTween.MoveTo(gameObject,a);
		walking_rot = 1;
		Invoke("walking_rot_f",2);
	}
	void Update () {
	}
	
	void AnimationEnd(){
		print("end");
	}
	
	void FixedUpdate(){
		// The Invoke in Start clears walking_rot after 2 s, so later frames keep whatever rotation
		// was reached.
		if(walking_rot == 1){ 
			Vector3 targetRot = (Quaternion.LookRotation(target_pos-transform.position)).eulerAngles;
			transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(targetRot), Time.deltaTime * 2.0f);
		}
	}
	void walking_rot_f(){
		walking_rot = 0;
	}
}
