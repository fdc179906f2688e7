/*
 * Shows the name saved under PlayerPrefs key k_name1_1 in this object's UIInput label, at Start or
 * whenever name_v is called.
 */
using UnityEngine;
public class f_name : MonoBehaviour
{
	#region Private Variables

	private UIInput UIInput;
	score score;
	string names;
	#endregion

	#region MonoBehaviour Functions

	void Start()
	{
		name_v();
	}
	public void name_v(){ 
		this.UIInput = this.GetComponent<UIInput>();
		score = GameObject.Find("score").GetComponent<score>();
		names = PlayerPrefs.GetString("k_name1_1");
		print("names+"+names);
		UIInput.label.text = names;
	}
	#endregion
	void Update(){
	}
}
