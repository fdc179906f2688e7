/*
 * Writes the goldfish variety chosen by score.k_syurui into this object's UIInput label. The
 * Japanese name is used when the system language is Japanese, the English one otherwise. Start
 * does nothing, so name_c must be called first.
 */
using UnityEngine;
public class f_name_s : MonoBehaviour
{
	#region Private Variables

	private UIInput UIInput;
	score score;
	#endregion

	#region MonoBehaviour Functions

	void Start()
	{
	}
	public void name_c(){ 
		this.UIInput = this.GetComponent<UIInput>();
		score = GameObject.Find("score").GetComponent<score>();
		// Values outside 1–10 leave the label unchanged.
		if(score.k_syurui == 1){		kura_n("琉金","Fringetail gold fishes");
		}else if(score.k_syurui == 2){
			kura_n("コメット","comet");
		}else if(score.k_syurui == 3){
kura_n("水泡眼","Bubble Eye");
		}else if(score.k_syurui == 4){
kura_n("デメキン","pop-eyed");
		}else if(score.k_syurui == 5){
kura_n("ランチュウ","ranchu");
		}else if(score.k_syurui == 6){
kura_n("朱文金","Zhu Liang");
		}else if(score.k_syurui == 7){
kura_n("パンダ金魚","Panda goldfish");
		}else if(score.k_syurui == 8){
kura_n("頂点眼","Vertex eye");
		}else if(score.k_syurui == 9){
kura_n("ジャンボオランダ","jumbo Netherlands");
		}else if(score.k_syurui == 10){
kura_n("ジャンボ琉金","jumbo Fringetail");
		}
	}
	/// <summary>
	/// Needs UIInput set by name_c; the check compares the SystemLanguage enum name.
	/// </summary>
	void kura_n(string jpn,string eng){
	if("Japanese" != Application.systemLanguage.ToString()){
	UIInput.label.text = eng;
		}else{
		UIInput.label.text = jpn;
		}
	}
	#endregion
	void Update(){
	}
}
