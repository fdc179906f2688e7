/*
 * Base class for the game tests. Each test gets its own temp directory, and the game is pointed at
 * the prefs and ranking-store files inside it through the PLAYERPREFS and NCMB_STORE environment
 * variables. Console output goes into a StringWriter so tests can search the printed lines. start
 * writes the saved prefs before launching a scene, the static helpers drive play by passing text
 * commands to host.line, and they read the scene back through find, any and text. Parallel runs
 * are switched off because the environment variables, the console and the static host and Engine
 * are shared by the whole process.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// a game played through the host, with its own PlayerPrefs and ranking store; no script may fail on the way
public abstract class play : IDisposable {
	/// <summary>
	/// CreateTempSubdirectory makes a new, uniquely named directory for each test instance, so no
	/// state carries over from one test to the next.
	/// </summary>
	readonly string dir = Directory.CreateTempSubdirectory ("aquarium").FullName;
	protected StringWriter console = new StringWriter ();

	protected play () {
		Environment.SetEnvironmentVariable ("PLAYERPREFS", Path.Combine (dir, "prefs.json"));
		Environment.SetEnvironmentVariable ("NCMB_STORE", Path.Combine (dir, "ncmb.json"));
		Console.SetOut (console);
	}

	public void Dispose () {
		// The errors are copied first and asserted last, so a failing assertion still restores
		// standard output and deletes the directory.
		string[] errors = Engine.errors.ToArray ();
		Console.SetOut (new StreamWriter (Console.OpenStandardOutput ()) { AutoFlush = true });
		Directory.Delete (dir, true);
		Assert.Empty (errors);
	}

	// saved PlayerPrefs as "key=value ..." (numbers are ints, the rest strings), then the game from SCENE
	protected void start (string scene, string prefs = "tutorial=100") {
		// For example, "tutorial=100 name=taro" becomes {"tutorial":100,"name":"taro"}. An entry
		// without '=' throws on p[1], and a repeated key makes ToDictionary throw.
		var saved = prefs.Split (' ', StringSplitOptions.RemoveEmptyEntries).Select (p => p.Split ('='))
			.ToDictionary (p => p[0], p => int.TryParse (p[1], out int i) ? i : (object)p[1]);
		File.WriteAllText (Environment.GetEnvironmentVariable ("PLAYERPREFS"), JsonSerializer.Serialize (saved));
		host.start (scene);
	}

	protected void restart (string scene) {
		host.quit ();
		host.start (scene);
	}

	protected void ranking_store (string json) { File.WriteAllText (Environment.GetEnvironmentVariable ("NCMB_STORE"), json); }
	protected string ranking_store () { return File.ReadAllText (Environment.GetEnvironmentVariable ("NCMB_STORE")); }

	/// <summary>
	/// Returns the tick count of the moment that long before now, as text, for date prefs such as
	/// a_startDateTime.
	/// </summary>
	protected static string ago (TimeSpan time) { return (DateTime.Now - time).Ticks.ToString (); }

	protected static void run (params string[] lines) { foreach (var l in lines) host.line (l); }
	/// <summary>
	/// Invariant formatting keeps '.' as the decimal point whatever the machine's culture is.
	/// </summary>
	protected static void at (string line, Vector3 p) { run (FormattableString.Invariant ($"{line} {p.x} {p.y}")); }
	/// <summary>
	/// Sends x and z instead of x and y, for taps and drags on the pool surface.
	/// </summary>
	protected static void at_xz (string line, Vector3 p) { run (FormattableString.Invariant ($"{line} {p.x} {p.z}")); }

	// frames until the condition holds, for at most that many seconds
	protected static bool until (Func<bool> done, float seconds) {
		// Runs one Engine.Step of Engine.dt at a time and stops early once done holds. The final
		// check reports whether the last step met the condition.
		for (float t = 0; t < seconds && !done (); t += Engine.dt) Engine.Step ();
		return done ();
	}

	protected static GameObject find (string name) { return host.find (name); }
	/// <summary>
	/// Falls back to the first object in Engine.All with exactly that name, and throws if there is
	/// none.
	/// </summary>
	protected static GameObject any (string name) { return find (name) ?? Engine.All ().First (g => g.name == name); }
	protected static T get<T> (string name) { return any (name).GetComponent<T> (); }
	protected static string text (string name) { return get<UILabel> (name).text; }
	protected static bool shown (string name) { return find (name) != null; }
	protected static score score => any ("score").GetComponent<score> ();
	protected static GameObject[] tagged (string tag) { return GameObject.FindGameObjectsWithTag (tag); }

	// the pool: the poi dragged onto a free goldfish and scooped
	protected static CatchController poi => get<CatchController> ("poi");
	/// <summary>
	/// A fish held by the poi is parented to it, so only the fish without a parent count as free.
	/// </summary>
	protected static GameObject free_fish () { return tagged ("kin").First (k => k.transform.parent == null); }

	protected static void drag_poi (Vector3 to) {
		// Every drag starts from washi2's position.
		at_xz ("press", any ("washi2").transform.position);
		at_xz ("move", to);
		run ("wait 0.4", "release");
	}

	/// <summary>
	/// Returns the fish it aimed at, whether or not the scoop caught it.
	/// </summary>
	protected static GameObject scoop () {
		GameObject fish = free_fish ();
		drag_poi (fish.transform.position);
		at_xz ("tap", fish.transform.position);
		run ("wait 0.7");
		return fish;
	}

	protected static void to_bowl () {
		Vector3 bowl = any ("owan").transform.position;
		drag_poi (bowl);
		at_xz ("tap", bowl);
		run ("wait 0.1");
	}
}
