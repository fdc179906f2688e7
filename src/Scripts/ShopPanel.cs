/*
 * Drives a shop panel whose slots each have a front, back, locked, highlight and overlay object.
 * ApplyPanelLayout runs from Start and picks 1, 2 or 4 slots from the GameObject's name. kounyu
 * and kounyu3 then show the first k_kazu slots as owned and the rest as locked. bangou_keisan
 * switches an owned slot to its front view with a count label when that slot's pro value exceeds
 * 1. The purchase methods index the arrays up to size, so ApplyPanelLayout must have filled them
 * first.
 */
using UnityEngine;
 
public class ShopPanel : MonoBehaviour {
	
	private score score;
	
	public GameObject Front01 ;
	public GameObject Front02 ;
	
	public GameObject Front03 ;
	public GameObject Front04 ;
	public GameObject Front05 ;
	public GameObject Front06 ;
	
	public GameObject Front07 ;
	public GameObject Front08 ;	
	
	/// <summary>
	/// Filled by ApplyPanelLayout. For a panel name outside the listed ones, the arrays keep
	/// whatever the inspector gave them.
	/// </summary>
	public GameObject [] Fronts ;
	

	public GameObject Back01 ;
	public GameObject Back02 ;
	
	public GameObject Back03 ;
	public GameObject Back04 ;
	public GameObject Back05 ;
	public GameObject Back06 ;
	
	public GameObject Back07 ;
	public GameObject Back08 ;	
	
	public GameObject [] Backs ;
	
	
	public GameObject Locked01 ;
	public GameObject Locked02 ;
	
	public GameObject Locked03 ;
	public GameObject Locked04 ;
	public GameObject Locked05 ;
	public GameObject Locked06 ;
	
	public GameObject Locked07 ;
	public GameObject Locked08 ;	
	
	public GameObject [] Lockeds ;
	
	
	public GameObject Highlight01 ;
	public GameObject Highlight02 ;
	
	public GameObject Highlight03 ;
	public GameObject Highlight04 ;
	public GameObject Highlight05 ;
	public GameObject Highlight06 ;
	
	public GameObject Highlight07 ;
	public GameObject Highlight08 ;	
	
	public GameObject [] Highlights ;
	
	
	public GameObject Overlay01 ;
	public GameObject Overlay02 ;
	
	public GameObject Overlay03 ;
	public GameObject Overlay04 ;
	public GameObject Overlay05 ;
	public GameObject Overlay06 ;
	
	public GameObject Overlay07 ;
	public GameObject Overlay08 ;	
	
	public GameObject [] Overlays ;
	
	
	public UILabel label1;
	public UILabel label2;
	public UILabel label3;
	public UILabel label4;
	public UILabel label5;
	public UILabel label6;
	public UILabel label7;
	public UILabel label8;
	public UILabel label9;
	public UILabel label10;
	
	// Use this for initialization
	void Start () {
		score = GameObject.Find ("score").GetComponent<score> ();
		
		ApplyPanelLayout();
	}
	
	// Update is called once per frame
	void Update () {
	
		
	}
	
	public void ApplyPanelLayout (){
		
		// Names are compared exactly, so a renamed panel object falls through every branch.
		if(transform.name == "k_1_panel" || transform.name == "k_3_panel"  || transform.name == "k_5_panel"  || transform.name == "k_7_panel"  || transform.name == "k_8_panel" )
		{
			Fronts = new GameObject [2]{Front01,Front02};
			Backs = new GameObject [2]{Back01,Back02};
			Lockeds = new GameObject [2]{Locked01,Locked02};
			Highlights = new GameObject [2]{Highlight01,Highlight02};
			Overlays = new GameObject [2]{Overlay01,Overlay02};
		}else if(transform.name == "k_2_panel" || transform.name == "k_4_panel"  || transform.name == "k_6_panel" )
		{
			Fronts = new GameObject [4]{Front01,Front02,Front03,Front04};
			Backs = new GameObject [4]{Back01,Back02,Back03,Back04};
			Lockeds = new GameObject [4]{Locked01,Locked02,Locked03,Locked04};
			Highlights = new GameObject [4]{Highlight01,Highlight02,Highlight03,Highlight04};
			Overlays = new GameObject [4]{Overlay01,Overlay02,Overlay03,Overlay04};
		}else if(transform.name == "k_9_panel" || transform.name == "k_10_panel"  )
		{
			Fronts = new GameObject [1]{Front01};
			Backs = new GameObject [1]{Back01};
			Lockeds = new GameObject [1]{Locked01};
			Highlights = new GameObject [1]{Highlight01};
			Overlays = new GameObject [1]{Overlay01};
		}
		

		
	}
	
	
	
	/// <summary>
	/// Single-label form of kounyu: it runs the same locking pass, but only slot 0 can get a count
	/// label.
	/// </summary>
	void kounyu3(int k_kazu,int size,int pro_1)
	{
		
		// size must not exceed the array lengths set by ApplyPanelLayout, or the indexing throws.
		for(int i=0; i< size; i++){
			
			Fronts[i].SetActive(false);
			Backs[i].SetActive(true);
			Lockeds[i].SetActive(false);
			Highlights[i].SetActive(true);
			Overlays[i].SetActive(true);
			
			int x = i+1;
			// Slots past the owned count are switched to locked, overriding the defaults just set;
			// e.g. k_kazu 1 with size 2 leaves slot 0 owned and slot 1 locked.
			if(k_kazu < x){
		
				Fronts[i].SetActive(false);
				Backs[i].SetActive(false);
				Lockeds[i].SetActive(true);
				Highlights[i].SetActive(false);
				Overlays[i].SetActive(false);
					
				}
		}
			
		// Only i equal to 0 can call bangou_keisan here, so later owned slots keep the default
		// view.
		for(int i=0; i< k_kazu; i++){
			
			if( i==0 && pro_1 > 1){
					bangou_keisan(i,pro_1,label1);
			}
			
		}
	}
	
	void kounyu(int k_kazu,int size,int pro_1,int pro_2,int pro_3,int pro_4)
	{
		
		for(int i=0; i< size; i++){
		
					Fronts[i].SetActive(false);
					Backs[i].SetActive(true);
					Lockeds[i].SetActive(false);
					Highlights[i].SetActive(true);
					Overlays[i].SetActive(true);
			
					int x = i+1;
					if(k_kazu < x){
		
						Fronts[i].SetActive(false);
						Backs[i].SetActive(false);
						Lockeds[i].SetActive(true);
						Highlights[i].SetActive(false);
						Overlays[i].SetActive(false);
					
					}
				}
			
		// Each of the first four owned slots is paired with its own pro value and label, so slots
		// from index 4 on never get a label.
		for(int i=0; i< k_kazu; i++){
			
					if( i==0 && pro_1 > 1){
							bangou_keisan(i,pro_1,label1);
					}else if( i==1 && pro_2 > 1){
							bangou_keisan(i,pro_2,label2);
					}else if( i==2 && pro_3 > 1){
							bangou_keisan(i,pro_3,label3);
					}else if( i==3 && pro_4 > 1){
							bangou_keisan(i,pro_4,label4);
					}
				
			}
	}
	
	/// <summary>
	/// Shows the slot's front view and writes kura_p minus one; e.g. a pro value of 3 displays 2.
	/// Callers pass only values above 1, so the label reads at least 1.
	/// </summary>
	void bangou_keisan(int x,int kura_p,UILabel label0){

			Fronts[x].SetActive(true);
			Backs[x].SetActive(false);
			Lockeds[x].SetActive(false);
			Highlights[x].SetActive(true);
			Overlays[x].SetActive(true);
			
			label0.text = (kura_p -1).ToString();
	
	}
	

}
