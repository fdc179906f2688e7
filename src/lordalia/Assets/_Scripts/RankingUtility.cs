using UnityEngine;
using NCMB;

//ランキングのサーバーに保存した名前でログインする
public class RankingUtility : MonoBehaviour {

	public string currentPlayer;

	public void Auth () {
		string name = PlayerPrefs.GetString ("name");
		NCMBUser.LogInAsync (name, name, (NCMBException e) => {
			if (e == null) {
				currentPlayer = NCMBUser.CurrentUser.UserName;
			}
		});
	}
}
