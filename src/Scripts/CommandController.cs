/*
 * Forwards n_meirei to the assigned KurageDisplay by calling its g_use2.
 */
using UnityEngine;

//買ったクラゲをすぐにクラゲの表示に出す
public class CommandController : MonoBehaviour {

	public KurageDisplay k_k_hyouji;

	public void n_meirei () {
		k_k_hyouji.g_use2 ();
	}
}
