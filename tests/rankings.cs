/*
 * Ranking tests against a JSON store file, written before start, with a "Score" array of objectId,
 * name and score entries. They cover registering a new name from the config menu, sign-in with the
 * top five and the player's own rank, and renaming a registered name while checking that taken
 * names are refused.
 */
using System.Linq;
using NCMB;
using UnityEngine;
using Xunit;

public class rankings : play {
	/// <summary>
	/// Two entries: taro with 12 and hana with 3.
	/// </summary>
	const string board = "{\"Score\":[{\"objectId\":\"a\",\"name\":\"taro\",\"score\":12},{\"objectId\":\"b\",\"name\":\"hana\",\"score\":3}]}";

	[Fact]
	public void a_new_name_is_offered_refused_when_taken_and_registered () {
		ranking_store (board);
		start ("load", "tutorial=100 b_score=7");
		run ("wait 1", "click config", "wait 1", "click ranking", "wait 0.1");
		// With this board, the offered name is "player2".
		Assert.Equal ("player2", get<UIInput> ("name_input").label.text);
		// taro is already taken, so cansel_w opens. ok_name2 closes it, and jiro is then
		// registered with the best score of 7.
		run ("type name_input taro", "click ok_name");
		Assert.True (shown ("cansel_w"));
		run ("click ok_name2", "wait 1.1", "type name_input jiro", "click ok_name", "wait 1");
		Assert.Equal ("ranking", Engine.scene);
		Assert.Equal (("jiro", 1), (PlayerPrefs.GetString ("name"), PlayerPrefs.GetInt ("name_f")));
		Assert.Contains ("\"name\":\"jiro\",\"score\":7", ranking_store ());
		// jiro's 7 ranks second of three, between taro's 12 and hana's 3.
		Assert.Equal (("jiro", "2", "3"), (text ("self_name"), text ("self_jyuni"), text ("self_total")));
	}

	[Fact]
	public void the_ranking_signs_in_and_shows_the_top_five_and_own_rank () {
		// Six entries named p plus their score, with scores 5, 9, 1, 7, 3 and 8 and objectIds 0 to
		// 5.
		ranking_store ("{\"Score\":[" + string.Join (",", new[] { 5, 9, 1, 7, 3, 8 }.Select ((s, i) => "{\"objectId\":\"" + i + "\",\"name\":\"p" + s + "\",\"score\":" + s + "}")) + "]}");
		start ("ranking", "tutorial=100 name=p1 name_f=1");
		Assert.Equal ("p1", NCMBUser.CurrentUser.UserName);
		// The top five in descending order are 9, 8, 7, 5 and 3. The player's 1 ranks sixth of
		// six.
		Assert.Equal (new[] { "p9", "p8", "p7", "p5", "p3" }, new[] { 1, 2, 3, 4, 5 }.Select (i => text ("t_name" + i)));
		Assert.Equal ("7", text ("t_score3"));
		Assert.Equal (("p1", "6", "6"), (text ("self_name"), text ("self_jyuni"), text ("self_total")));
		// two entries under the player's name: the better one is the player's
		ranking_store ("{\"Score\":[{\"objectId\":\"a\",\"name\":\"p1\",\"score\":6},{\"objectId\":\"b\",\"name\":\"p1\",\"score\":2}]}");
		restart ("ranking");
		// The better entry, 6, is the player's, and it ranks first.
		Assert.Equal (("6", "1"), (text ("self_score"), text ("self_jyuni")));
	}

	[Fact]
	public void a_registered_player_renames_and_updates_the_best () {
		ranking_store (board);
		start ("ranking", "tutorial=100 name=taro name_f=1 b_score=20");
		run ("click n_botton", "type name_input hana", "click ok_name_r");
		Assert.True (shown ("cansel_w"));
		// A refused rename leaves the store file unchanged byte for byte.
		Assert.Equal (board, ranking_store ());
		run ("click ok_name2", "wait 1.1", "type name_input taro2", "click ok_name_r", "wait 1.1");
		Assert.Equal (("taro2", "taro2"), (text ("self_name"), PlayerPrefs.GetString ("name")));
		Assert.False (shown ("rank_w"));
		// Reopening the name window and choosing ok_play also leaves rank_w closed.
		run ("click n_botton", "click ok_play", "wait 1.1");
		Assert.False (shown ("rank_w"));
		run ("click s_modori", "wait 1", "click config", "wait 1", "click ranking", "wait 1");
		Assert.Equal ("ranking", Engine.scene);
		Assert.Contains ("\"name\":\"taro2\",\"score\":20", ranking_store ());
		// After returning through the config menu, taro2's entry holds 20 and ranks first.
		Assert.Equal (("1", "20"), (text ("self_jyuni"), text ("t_score1")));
		// a saved name with no entry is refused too
		start ("ranking", "tutorial=100 name=ghost name_f=1");
		run ("click n_botton", "type name_input jiro", "click ok_name_r");
		Assert.True (shown ("cansel_w"));
	}
}
