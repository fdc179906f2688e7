/*
 * change_h gives every label the colour bg_col[score.sui1_bg], so bg_col must cover that index.
 */
using UnityEngine;

//背景ごとにUIのラベルの色を変える
public class ui_col : MonoBehaviour {

	public UILabel[] labels;
	public Color[] bg_col;
	score score;

	public void change_h () {
		score = GameObject.Find ("score").GetComponent<score> ();
		foreach (UILabel label in labels) {
			label.color = bg_col [score.sui1_bg];
		}
	}
}
