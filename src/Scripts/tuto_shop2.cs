/*
 * Shows the assigned shop tutorial panels: tuto5 can be shown or hidden, tuto6 only shown.
 */
using UnityEngine;

//ショップのチュートリアルのパネル
public class tuto_shop2 : MonoBehaviour {

	public GameObject tuto5;
	public GameObject tuto6;

	public void tuto5_m () {
		tuto5.SetActive (true);
	}

	public void tuto5_n () {
		tuto5.SetActive (false);
	}

	public void tuto6_m () {
		tuto6.SetActive (true);
	}
}
