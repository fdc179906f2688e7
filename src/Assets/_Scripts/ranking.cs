/*
 * Loads the online score board from the NCMB "Score" class in descending score order when the
 * scene starts. It fills the five top name and score labels plus the player's own entry and rank.
 * save adds one name and score record without waiting for the result. The player is matched by the
 * name stored in PlayerPrefs under "name".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using NCMB;

public class ranking : MonoBehaviour {
	private int tensu;

	private string name;

	public UILabel self_name;
	public UILabel self_score;
	public UILabel self_jyuni;
	public UILabel self_total;

	public UILabel t_name1;
	public UILabel t_name2;
	public UILabel t_name3;
	public UILabel t_name4;
	public UILabel t_name5;

	public UILabel t_score1;
	public UILabel t_score2;
	public UILabel t_score3;
	public UILabel t_score4;
	public UILabel t_score5;

	private int jyuni;

	private score score;

	// Use this for initialization
	void Start () {
		score = GameObject.Find ("score").GetComponent<score> () ; 
		getScoreRanking ();
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void save (string name, int score) {
		//ランキングデータ格納クラスのインスタンスを生成
		NCMBObject userData = new NCMBObject("Score");

		//ユーザ名、スコアを登録
		userData["name"] = name;
		userData["score"] = score;

		//保存処理の実行
		userData.SaveAsync();
	}

	//ランキング取得
	public void getScoreRanking() {
		//ランキング格納用のクラス"Score"から情報を取得するクエリを作成
		NCMBQuery<NCMBObject> query = new NCMBQuery<NCMBObject>("Score");

		//降順に並び替え
		query.OrderByDescending("score");

		score.name = PlayerPrefs.GetString("name");

		query.FindAsync((List<NCMBObject> objList ,NCMBException e) => {
			// On error nothing is updated, so every label keeps its previous text.
			if (e == null) {
				//取得成功時の処理
				List<string> names = new List<string> ();
				List<int> scores = new List<int> ();
				for (int i = 0; i < objList.Count; i++) {
					string n = Convert.ToString (objList[i]["name"]);
					int s = Convert.ToInt32 (objList[i]["score"]);
					names.Add (n);
					scores.Add (s);
					// jyuni is the 1-based rank of the current row; after the loop it equals the
					// row count, which is shown as the total.
					jyuni = jyuni + 1;
					if (jyuni == 1) {
						t_name1.text = n;
						t_score1.text = s.ToString();
					} else if (jyuni == 2) {
						t_name2.text = n;
						t_score2.text = s.ToString();
					} else if (jyuni == 3) {
						t_name3.text = n;
						t_score3.text = s.ToString();
					} else if (jyuni == 4) {
						t_name4.text = n;
						t_score4.text = s.ToString();
					} else if (jyuni == 5) {
						t_name5.text = n;
						t_score5.text = s.ToString();
					}
					// Only the first row with the stored name becomes the player's entry, because
					// IndexOf finds the first occurrence. For example, with names [A, B, A], at i
					// = 2 IndexOf gives 0, so the second A is skipped.
					if (n == score.name && names.IndexOf (n) == i) {
						self_name.text = n;
						self_score.text = s.ToString();
						self_jyuni.text = jyuni.ToString();
					}
				}
				self_total.text = jyuni.ToString();
			}
		});
		jyuni = 0;
	}
}
