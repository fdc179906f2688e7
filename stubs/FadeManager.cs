// Stand-in for the FadeManager asset: a persistent singleton that fades out for `interval` seconds, loads the
// scene, and fades in for `interval` seconds (the fade itself is not drawn).
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

public class FadeManager : MonoBehaviour {
	static FadeManager instance;

	public static FadeManager Instance {
		get {
			if (instance == null) {
				var go = new GameObject ("FadeManager");
				DontDestroyOnLoad (go);
				instance = go.AddComponent<FadeManager> ();
			}
			return instance;
		}
	}

	public void LoadLevel (string scene, float interval) { StartCoroutine (fade (scene, interval)); }

	IEnumerator fade (string scene, float interval) {
		yield return new WaitForSeconds (interval);
		SceneManager.LoadScene (scene);
		yield return new WaitForSeconds (interval);
	}
}
