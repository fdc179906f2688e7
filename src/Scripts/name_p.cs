/*
 * Handles the name panel's OK buttons through the NCMB Score class. "ok_name" registers a new name
 * only if no record already has it, then stores it locally and loads the ranking scene.
 * "ok_name_r" renames the existing record once the new name is found to be free, then closes the
 * panel. score.n_f gates clicks: a click is accepted only at 1 and moves it to 2, success sets it
 * to 0, and a failure shows cansel_w.
 */
using UnityEngine;
using System.Collections.Generic;

public class name_p : MonoBehaviour {
	
	
	public UIInput UIInput;
	
	public GameObject PanelRoot ;
	
	public GameObject cansel_w;
	private score score;
	
	public UILabel self_name;
	
	public GameObject botton_se;
	
	public GameObject open_se;

	private GameObject se_i;
	
	// Use this for initialization
	void Start () {
	
		score = GameObject.Find ("score").GetComponent<score> ();
		
		open_s ();
	}
	
	
	void botton_s (){
		se_i = Instantiate(botton_se);
	}
	
	void open_s (){
		se_i = Instantiate(open_se);
	}
	
	// Update is called once per frame
	void Update () {
	
		
	}
	
	void OnClick(){
		
		
		
		// n_f moves to 2 before the async call so a second tap cannot send another request; after
		// a failure it stays 2 until name_p2 sets it back to 1.
		if(transform.name == "ok_name" && score.n_f == 1){
			score.n_f = 2;
			
			botton_s ();
			
			SaveNewName(UIInput.label.text);
			
			
		
		}else if(transform.name == "ok_name_r" && score.n_f == 1){
					
			score.n_f = 2;
			
			botton_s ();
			
			score.name = PlayerPrefs.GetString ("name");
			
			renamePlayerName (score.name, UIInput.label.text); 
		
		}
	
	}
	
	public void SaveNewName (string name) {
	
		NCMB.NCMBQuery<NCMB.NCMBObject> nameQuery = new NCMB.NCMBQuery<NCMB.NCMBObject>("Score");
		nameQuery.WhereEqualTo("name", name); 
	
		// Counting existing records with this name first keeps names unique; a count of 0 means
		// the name is free.
		nameQuery.CountAsync((int count, NCMB.NCMBException e)=>{

			if(e != null){
				cansel_w.SetActive(true);
			}else{
				if(count == 0) {
					NCMB.NCMBObject userData = new NCMB.NCMBObject ("Score");

					userData["name"] = name;
					userData["score"] = score.b_score;
					// The save is not awaited, so the local updates and the scene load below go
					// ahead whatever its outcome.
					userData.SaveAsync ();
					
					score.n_f = 0;
					score.name = UIInput.label.text;
					PlayerPrefs.SetString("name",UIInput.label.text);
					
					score.name_f = 1;
					PlayerPrefs.SetInt ("name_f",1);
					
					FadeManager.Instance.LoadLevel("ranking", 0.3f);
				}else{
				
					cansel_w.SetActive(true);
				}
				
			}
		});
	}
	
	
	public void renamePlayerName (string previousName, string newName)
	{
		NCMB.NCMBQuery<NCMB.NCMBObject> newQuery = new NCMB.NCMBQuery<NCMB.NCMBObject>("Score");
		newQuery.WhereEqualTo ("name", newName);
		newQuery.CountAsync ((int count, NCMB.NCMBException e2) => {
			// An error, or any record already using newName, rejects the rename before the old
			// record is looked up.
			if (e2 != null || count > 0) {
				cansel_w.SetActive (true);
			} else {
				NCMB.NCMBQuery<NCMB.NCMBObject> nameQuery = new NCMB.NCMBQuery<NCMB.NCMBObject>("Score");
				nameQuery.WhereEqualTo ("name", previousName); 
				nameQuery.FindAsync ((List<NCMB.NCMBObject> objList, NCMB.NCMBException e) => {
		
						if (e != null || objList.Count <= 0) {
								cansel_w.SetActive (true);
						} else {
								// Every record with the old name is renamed. With more than one
								// match, the label, PlayerPrefs and close steps repeat for each
								// record.
								for (int i = 0; i < objList.Count; i++) {
										objList [i] ["name"] = newName;
										objList [i].SaveAsync ();
				
										self_name.text = newName;
				
										score.name = UIInput.label.text;
				
										score.n_f = 0;
										PlayerPrefs.SetString ("name", UIInput.label.text);
				
										Animator anim = PanelRoot.GetComponent<Animator> ();
					
										anim.Play ("close");
					
										Invoke ("keshi", 1f);
								}
								
						}
				
				});
			}
		});
		}
   

   /// <summary>
   /// Runs one second after the close animation starts, so the panel is hidden once the animation
   /// has played.
   /// </summary>
   void keshi() {
   	
   		PanelRoot.SetActive(false);
   
   }
}
