// Stand-in for iTween's MoveTo: moves the object to "position" over "time" seconds, eased in and out
// (easeInOutQuad), then sends "oncomplete" to "oncompletetarget".
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {
	Vector3 from, to;
	float time, passed;
	GameObject target;
	string complete;

	public static void MoveTo (GameObject target, Hashtable args) {
		var tween = target.AddComponent<iTween> ();
		tween.from = target.transform.position;
		tween.to = (Vector3)args["position"];
		tween.time = Convert.ToSingle (args["time"]);
		tween.target = args["oncompletetarget"] as GameObject ?? target;
		tween.complete = args["oncomplete"] as string;
	}

	void Update () {
		if (time <= 0) return;
		passed += Time.deltaTime;
		float k = Math.Min (1, passed / time);
		k = k < 0.5f ? 2 * k * k : 1 - 2 * (1 - k) * (1 - k);
		transform.position = from + (to - from) * k;
		if (passed < time) return;
		time = 0;
		if (complete != null) target.SendMessage (complete);
	}
}
