/*
 * Queries the Score class on the NCMB backend in descending score order and counts the returned
 * records. If no name has been set (score.name_f is 0), the label shows "player" plus that count;
 * otherwise it shows the name stored in PlayerPrefs. On a query error the label is left unchanged.
 */
using UnityEngine;
using System.Collections.Generic;

public class name_d : MonoBehaviour {
	
	public UILabel label;

	private int jyuni = 0;
	
	private score score;
	// Use this for initialization
	void Start () {
	
		score = GameObject.Find("score").GetComponent<score> ();
		r_name ();
	}
	
	// Update is called once per frame
	void Update () {
	
		
	}
	
		public void r_name () {
	
			NCMB.NCMBQuery<NCMB.NCMBObject> query = new NCMB.NCMBQuery<NCMB.NCMBObject>("Score");
			query.OrderByDescending("score");
	
		query.FindAsync ((List<NCMB.NCMBObject> objList ,NCMB.NCMBException e) => {
			if(e != null){
			}else{
				for(int i=0;i<objList.Count;i++){
					
					jyuni = jyuni + 1;
					
				}
				
				if(score.name_f == 0)
				{
						label.text = "player" + jyuni.ToString();
				}else
				{
						score.name = PlayerPrefs.GetString ("name");	
						label.text = score.name;
					
				}
			
			}
		});
	
	}
}
