/*
 * Picks one of nine inspector-assigned spawn points at random and returns its world position, each
 * point with the same chance.
 */
using UnityEngine;

public class BowlSpawner : MonoBehaviour {

	public GameObject SpawnPoint1;
	public GameObject SpawnPoint2;
	public GameObject SpawnPoint3;
	public GameObject SpawnPoint4;
	public GameObject SpawnPoint5;
	public GameObject SpawnPoint6;
	public GameObject SpawnPoint7;
	public GameObject SpawnPoint8;
	public GameObject SpawnPoint9;
	
	public GameObject koaka_all;
	
	private int ran;
	
	/// <summary>
	/// Kept as a field. Every value of ran hits a branch, so pos is always overwritten before it is
	/// returned.
	/// </summary>
	private Vector3 pos;
	private Vector3 pos22;
	
	// Use this for initialization
	void Start () {
	
		
	}
	
	public Vector3 owan_pos (){
	
		// The int overload of Random.Range excludes its maximum, so ran runs from 0 to 899. Each
		// 100-wide band maps to one point; e.g. 437 selects SpawnPoint5.
		ran = UnityEngine.Random.Range (0, 900);
		
		if (ran >= 0 && ran < 100) {
			pos = SpawnPoint1.transform.position;
		} else if (ran >= 100 && ran < 200) {
			pos = SpawnPoint2.transform.position;
		} else if (ran >= 200 && ran < 300) {	
			pos = SpawnPoint3.transform.position;
		} else if (ran >= 300 && ran < 400) {	
			pos = SpawnPoint4.transform.position;
		} else if (ran >= 400 && ran < 500) {	
			pos = SpawnPoint5.transform.position;
		} else if (ran >= 500 && ran < 600) {	
			pos = SpawnPoint6.transform.position;
		} else if (ran >= 600 && ran < 700) {	
			pos = SpawnPoint7.transform.position;
		} else if (ran >= 700 && ran < 800) {	
			pos = SpawnPoint8.transform.position;
		} else if (ran >= 800 && ran <= 900) {	
			pos = SpawnPoint9.transform.position;
		}
		
		return pos;
	}
	
	
	// Update is called once per frame
	void Update () {
			
	}
}
