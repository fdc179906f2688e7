/*
 * Logs in to the ranking backend with the saved name and a per-device random password, which is
 * created and saved on the first call; on success, currentPlayer takes the user name.
 */
using UnityEngine;
using NCMB;

//ランキングのサーバーに保存した名前でログインする
public class RankingUtility : MonoBehaviour {

	public string currentPlayer;

	public void Auth () {
		string name = PlayerPrefs.GetString ("name");
		//パスワードは公開される名前ではなく、端末ごとに一度だけ作って保存したもの
		string pass = PlayerPrefs.GetString ("pass", System.Guid.NewGuid ().ToString ());
		PlayerPrefs.SetString ("pass", pass);
		NCMBUser.LogInAsync (name, pass, (NCMBException e) => {
			if (e == null) {
				currentPlayer = NCMBUser.CurrentUser.UserName;
			}
		});
	}
}
