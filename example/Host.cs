// The host: plays Unity's part for the game's scripts. It creates the objects that live through every scene,
// builds each scene from the table in Scenes.cs, runs the frame loop and takes the player's input lines.
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;

// an NGUI event target set in the scene (UIButton's onClick): runs before the object's own OnClick
public class on_click : MonoBehaviour {
	public Action act;
	void OnClick () { act (); }
}

public static class host {
	// the tank's touch area (fin_hani's widget), whose press and release NGUI reports
	public static fin_hani tank;

	/// <summary>
	/// Runs each time the host starts. The score object and the ad placement exist before the first
	/// scene is loaded, and one frame is stepped so the first scene is live before any input.
	/// </summary>
	public static void start (string scene = "title") {
		Engine.Reset ();
		scenes.register ();
		var s = new GameObject ("score");
		s.AddComponent<score> ();
		s.AddComponent<GoogleMobileAdsDemoScript> ();
		UnityEngine.Object.DontDestroyOnLoad (new GameObject ("PlacementExample").AddComponent<PlacementExample> ());
		Engine.Load (scene);
		Engine.Step ();
	}

	public static void frames (float seconds) {
		// The frame count is rounded. With a dt of 0.02, "wait 1" steps 50 frames, and a wait
		// shorter than half a frame steps none.
		for (int i = 0; i < Math.Round (seconds / Engine.dt); i++) Engine.Step ();
	}

	/// <summary>
	/// Parsing uses the invariant culture, so "0.5" reads the same on every system locale.
	/// </summary>
	static float num (string s) { return float.Parse (s, CultureInfo.InvariantCulture); }

	const string usage = "lines: click NAME | type NAME TEXT | tap X Y | press X Y | move X Y | release | wait SECONDS | show [NAME] | prefs | quit";

	// one input line; false when the player quits
	public static bool line (string text) {
		// The line splits into at most three parts, so the TEXT of "type" keeps its inner spaces.
		// Repeated spaces between words are dropped.
		string[] w = text.Trim ().Split (' ', 3, StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0) return true;
		try {
			switch (w[0]) {
			case "click":
				GameObject b = find (w[1]);
				if (b == null) Console.WriteLine ("no " + w[1]);
				// A frame is stepped even when the name was not found; the click is then skipped.
				Engine.Step (() => b?.SendMessage ("OnClick"));
				break;
			case "type":
				// Typing sets the label text at once without stepping a frame.
				UIInput input = find (w[1])?.GetComponent<UIInput> ();
				if (input == null) Console.WriteLine ("no input " + w[1]);
				else input.label.text = w.Length > 2 ? w[2] : "";
				break;
			case "tap":
				press (num (w[1]), num (w[2]));
				release ();
				break;
			case "press": press (num (w[1]), num (w[2])); break;
			case "move":
				Input.Mouse (num (w[1]), num (w[2]), null);
				Engine.Step ();
				break;
			case "release": release (); break;
			case "wait": frames (num (w[1])); break;
			case "show": Console.Write (w.Length > 1 ? inspect (w[1]) : show ()); break;
			case "prefs":
				foreach (var p in PlayerPrefs.All ()) Console.WriteLine (p.Key + " = " + p.Value);
				break;
			case "quit": quit (); return false;
			default: Console.WriteLine (usage); break;
			}
		} catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException) {
			// a line with a missing or mistyped number
			Console.WriteLine (usage);
		}
		return true;
	}

	static void press (float x, float y) {
		Input.Mouse (x, y, true);
		// The tank hears the press only while it is active in the hierarchy.
		Engine.Step (() => { if (tank != null && tank.gameObject.activeInHierarchy) tank.Test_OnPress (); });
	}

	static void release () {
		// The release happens where the mouse last was, so "press" then "move" then "release"
		// makes a drag.
		Input.Mouse (Input.mousePosition.x, Input.mousePosition.y, false);
		Engine.Step ();
		// The tank is told of the release after the frame step, so that frame runs before the tank
		// hears it.
		if (tank != null) tank.Test_OnRelease ();
	}

	public static void quit () {
		// Prefs are saved after the quit messages, so values written in OnApplicationQuit are
		// kept.
		foreach (var g in Engine.All ().Where (g => g.activeInHierarchy)) g.SendMessage ("OnApplicationQuit");
		PlayerPrefs.Save ();
	}

	// an active object by NAME, or PARENT/NAME where two share a name
	public static GameObject find (string path) { return Engine.All ().FirstOrDefault (g => g.activeInHierarchy && named (g, path)); }

	static bool named (GameObject g, string path) {
		string[] p = path.Split ('/');
		// Only the last part is matched against the name and the first against the parent. "a/b/c"
		// means object c under a parent named a.
		return g.name == p[^1] && (p.Length == 1 || g.transform.parent != null && g.transform.parent.name == p[0]);
	}

	// the active scene and its active objects, with each label's text and the place of what has a collider
	public static string show () {
		var s = new StringBuilder ("scene " + Engine.scene + "\n");
		foreach (var g in Engine.Roots ()) tree (g.transform, 1, s);
		return s.ToString ();
	}

	static void tree (Transform t, int depth, StringBuilder s) {
		// An inactive object hides its whole subtree.
		if (!t.gameObject.activeSelf) return;
		s.Append (new string (' ', depth * 2)).Append (t.name);
		if (t.GetComponent<UILabel> () is UILabel l) s.Append (" \"" + l.text + "\"");
		if (t.GetComponent<Collider> () != null) s.Append (" " + t.position);
		s.Append ('\n');
		for (int i = 0; i < t.childCount; i++) tree (t.GetChild (i), depth + 1, s);
	}

	// one object as Unity's inspector shows it: active, position, and its components' public values
	public static string inspect (string path) {
		// Unlike find, this also finds inactive objects.
		GameObject g = Engine.All ().FirstOrDefault (o => named (o, path));
		if (g == null) return "no " + path + "\n";
		var s = new StringBuilder (g.name + (g.activeSelf ? " active " : " inactive ") + g.transform.position + " tag " + g.tag + "\n");
		for (int i = 0; i < g.transform.childCount; i++) s.Append ("  child " + g.transform.GetChild (i).name + "\n");
		foreach (var c in g.GetComponents<Component> ()) {
			if (c is Transform) continue;
			s.Append ("  " + c.GetType ().Name + "\n");
			foreach (var f in c.GetType ().GetFields (BindingFlags.Public | BindingFlags.Instance)) {
				object v = f.GetValue (c);
				// Dictionaries and arrays are joined so their contents print instead of the type
				// name.
				if (v is IDictionary d) v = string.Join (", ", d.Keys.Cast<object> ().Select (k => k + ":" + d[k]));
				else if (v is Array a) v = string.Join (", ", a.Cast<object> ());
				s.Append ("    " + f.Name + " = " + v + "\n");
			}
		}
		return s.ToString ();
	}
}
