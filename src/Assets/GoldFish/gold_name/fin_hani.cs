/*
 * Pointer event handlers: press and release keep hit_tyuu true while the object is held down, and
 * the other handlers only write their own name to the Unity log.
 */
using UnityEngine;using System.Collections;

public class fin_hani : MonoBehaviour{

	public void Test_OnHoverOver(){
		Debug.Log("Test_OnHoverOver");
	}
	public void Test_OnHoverOut(){
		Debug.Log("Test_OnHoverOut");
	}
	public bool hit_tyuu;
	public void Test_OnPress(){
		hit_tyuu = true;
	}
	public void Test_OnRelease(){hit_tyuu = false;
	}
	public void Test_OnSelect(){
		Debug.Log("Test_OnSelect");
	}
	public void Test_OnDeselect(){
		Debug.Log("Test_OnDeselect");
	}
	public void Test_OnClickOrTap(){
		Debug.Log("Test_OnClickOrTap");
	}
	public void Test_OnDoubleClickOrTap(){
		Debug.Log("Test_OnDoubleClickOrTap");
	}
}
