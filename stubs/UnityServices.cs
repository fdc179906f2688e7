// Stand-in for Unity's services: Time (a fixed step of 0.02 s), Input (the mouse, set by the host), PlayerPrefs
// (kept in playerprefs.json, or the file named by $PLAYERPREFS), SceneManager (loads through the host's builders at
// the end of the frame), Application (OpenURL prints the address; the system language from $LANG), Debug (stderr),
// and the plain components the scripts touch: Animator, AudioSource/AudioClip (silent), ParticleSystem, TextMesh,
// Renderer/Material.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine {
	public static class Time {
		public static float deltaTime => Engine.dt;
	}

	public enum KeyCode { Mouse0 }
	public enum SystemLanguage { English, Japanese }

	public static class Input {
		public static Vector3 mousePosition;
		public static bool multiTouchEnabled = true;
		internal static bool held, down, up;
		internal static void set (bool held, bool down, bool up) { Input.held = held; Input.down = down; Input.up = up; }
		public static bool GetMouseButtonDown (int button) { return button == 0 && down; }
		public static bool GetMouseButtonUp (int button) { return button == 0 && up; }
		public static bool GetMouseButton (int button) { return button == 0 && held; }
		/// <summary>
		/// The key is ignored, so every KeyCode reports the first mouse button, whereas Unity
		/// tracks each key separately.
		/// </summary>
		public static bool GetKeyDown (KeyCode key) { return down; }
		public static bool GetKeyUp (KeyCode key) { return up; }
		public static bool GetKey (KeyCode key) { return held; }
		// the host: the first button goes down (true), up (false), or stays as it is (null) at this screen point
		public static void Mouse (float x, float y, bool? press) {
			mousePosition = new Vector3 (x, y, 0);
			if (press == true) set (true, true, false);
			else if (press == false) set (false, false, true);
		}
	}

	public static class PlayerPrefs {
		static Dictionary<string, object> prefs = new Dictionary<string, object> ();
		static string file => Environment.GetEnvironmentVariable ("PLAYERPREFS") ?? "playerprefs.json";

		internal static void load () {
			prefs = new Dictionary<string, object> ();
			if (!File.Exists (file)) return;
			foreach (var p in JsonSerializer.Deserialize<Dictionary<string, JsonElement>> (File.ReadAllText (file)))
				prefs[p.Key] = p.Value.ValueKind == JsonValueKind.Number ? p.Value.GetInt32 () : (object)p.Value.GetString ();
		}
		public static void Save () { File.WriteAllText (file, JsonSerializer.Serialize (prefs)); }
		public static int GetInt (string key, int defaultValue = 0) { return prefs.TryGetValue (key, out object v) && v is int i ? i : defaultValue; }
		public static string GetString (string key, string defaultValue = "") { return prefs.TryGetValue (key, out object v) && v is string s ? s : defaultValue; }
		public static void SetInt (string key, int value) { prefs[key] = value; }
		public static void SetString (string key, string value) { prefs[key] = value; }
		public static IEnumerable<KeyValuePair<string, object>> All () { return prefs.OrderBy (p => p.Key); }
	}

	public static class Application {
		public static SystemLanguage systemLanguage => (Environment.GetEnvironmentVariable ("LANG") ?? "").StartsWith ("ja") ? SystemLanguage.Japanese : SystemLanguage.English;
		public static void OpenURL (string url) { Console.WriteLine ("open " + url); }
	}

	public static class Debug {
		public static void Log (object message) { Console.Error.WriteLine (message); }
		public static void LogError (object message) { Console.Error.WriteLine ("error: " + message); }
	}

	public class Animator : Behaviour {
		public string state = "";
		public float speed = 1;
		public Dictionary<string, bool> flags = new Dictionary<string, bool> ();
		public void Play (string stateName) { state = stateName; }
		public void SetBool (string name, bool value) { flags[name] = value; }
	}

	public class AudioClip : Object {
		public float length;
		public AudioClip (string name, float length) { this.name = name; this.length = length; }
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		float until = -1;
		public void PlayOneShot (AudioClip clip) { until = Engine.time + clip.length; }
		public bool isPlaying => Engine.time < until;
	}

	public class ParticleSystem : Component {
		public float gravityModifier;
	}

	public class TextMesh : Component {
		public string text = "";
	}

	public class Material {
		public Color color = Color.white;
		public Dictionary<string, Color> colors = new Dictionary<string, Color> ();
		public void SetColor (string name, Color value) { colors[name] = value; }
	}

	public class Renderer : Component {
		public Material material = new Material ();
	}
}

namespace UnityEngine.SceneManagement {
	public struct Scene {
		public string name;
	}
	public enum LoadSceneMode { Single, Additive }

	public static class SceneManager {
		public static event Action<Scene, LoadSceneMode> sceneLoaded;
		internal static void clear () { sceneLoaded = null; }
		internal static void loaded (string name) { sceneLoaded?.Invoke (new Scene { name = name }, LoadSceneMode.Single); }
		public static void LoadScene (string sceneName) { Engine.loading = sceneName; }
		/// <summary>
		/// Returns nothing here, while Unity's LoadSceneAsync returns an AsyncOperation for
		/// tracking progress.
		/// </summary>
		public static void LoadSceneAsync (string sceneName) { Engine.loading = sceneName; }
	}
}
