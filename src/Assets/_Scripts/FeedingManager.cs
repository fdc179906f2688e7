/*
 * keisan finds the score object and this object's UILabel, then shows the tomoN count whose N
 * matches the object's name, shiiku1 to shiiku8. Any other name leaves the text unchanged. Start
 * calls it once, and it can be called again to refresh the label.
 */
using UnityEngine;

//その種類の仲間が水槽に何匹いるかをラベルに出す
public class FeedingManager : MonoBehaviour {

	private score score;
	private UILabel label;

	void Start () {
		keisan ();
	}

	public void keisan () {
		score = GameObject.Find ("score").GetComponent<score> ();
		label = GetComponent<UILabel> ();
		if (transform.name == "shiiku1") {
			label.text = score.tomo1.ToString ();
		} else if (transform.name == "shiiku2") {
			label.text = score.tomo2.ToString ();
		} else if (transform.name == "shiiku3") {
			label.text = score.tomo3.ToString ();
		} else if (transform.name == "shiiku4") {
			label.text = score.tomo4.ToString ();
		} else if (transform.name == "shiiku5") {
			label.text = score.tomo5.ToString ();
		} else if (transform.name == "shiiku6") {
			label.text = score.tomo6.ToString ();
		} else if (transform.name == "shiiku7") {
			label.text = score.tomo7.ToString ();
		} else if (transform.name == "shiiku8") {
			label.text = score.tomo8.ToString ();
		}
	}
}
