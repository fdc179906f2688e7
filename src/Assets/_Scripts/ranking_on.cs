using UnityEngine;
using MiniJSON;
using NCMB;

public class ranking_on : MonoBehaviour {
	RankingUtility RankingUtility;
	// Use this for initialization
	void Start () {
		// Needs RankingUtility on this same GameObject, or Auth below throws.
		RankingUtility = GetComponent<RankingUtility> ();
		RankingUtility.Auth ();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
