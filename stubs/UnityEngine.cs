// Stand-in for the Unity engine's core (UnityEngine.Object, GameObject, Component, Transform, MonoBehaviour)
// and for the player loop that Unity runs: Awake/Start/Update/FixedUpdate messages found by name, coroutines,
// Invoke, deferred Destroy, clones of whole hierarchies, DontDestroyOnLoad and scene loads.
// Engine is not Unity's API: it is the handle the host uses to play Unity's part (frames, scenes, prefabs).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine {
	public class Object {
		string _name;
		internal bool gone;
		internal virtual bool destroyed => gone;
		public virtual string name { get { return _name; } set { _name = value; } }

		public static bool operator == (Object a, Object b) {
			bool an = a is null || a.destroyed, bn = b is null || b.destroyed;
			if (an || bn) return an && bn;
			return ReferenceEquals (a, b);
		}
		public static bool operator != (Object a, Object b) { return !(a == b); }
		public override string ToString () { return name; }

		public static Object Instantiate (Object original) {
			GameObject go = original as GameObject ?? ((Component)original).gameObject;
			var map = new Dictionary<object, object> ();
			GameObject copy = Engine.clone (go, null, map);
			copy.name = go.name + "(Clone)";
			foreach (var pair in map.ToList ())
				if (pair.Key is Component src && !(src is Transform)) Engine.copy_fields (src, (Component)pair.Value, map);
			// Awake runs here on every cloned MonoBehaviour, including those under inactive
			// objects; Unity calls Awake only once the object is active in the hierarchy.
			foreach (var c in map.Values.OfType<MonoBehaviour> ().ToList ()) Engine.call (c, "Awake");
			return original is GameObject ? copy : (Object)map[original];
		}
		public static T Instantiate<T> (T original) where T : Object { return (T)Instantiate ((Object)original); }
		public static void Destroy (Object o) { if (!(o is null)) Engine.dying.Add (o); }
		public static void DontDestroyOnLoad (Object o) { (o as GameObject ?? ((Component)o).gameObject).keep = true; }
	}

	public sealed class GameObject : Object {
		internal List<Component> comps = new List<Component> ();
		internal bool active = true, keep, asset;
		public string tag = "Untagged";
		public Transform transform { get; }

		public GameObject (string name) {
			this.name = name;
			transform = new Transform { gameObject = this };
			comps.Add (transform);
			Engine.objects.Add (this);
		}
		public GameObject () : this ("New Game Object") { }

		public bool activeSelf => active;
		public bool activeInHierarchy => active && (transform.parent is null || transform.parent.gameObject.activeInHierarchy);
		internal bool inScene => !gone && !asset && (transform.parent is null || transform.parent.gameObject.inScene);
		internal bool live => inScene && activeInHierarchy;
		/// <summary>
		/// Only the flag changes in this stub; Unity also sends OnEnable or OnDisable, and Awake on
		/// first activation.
		/// </summary>
		public void SetActive (bool value) { active = value; }

		public T GetComponent<T> () { foreach (var c in comps) if (c is T t) return t; return default; }
		public T[] GetComponents<T> () { return comps.OfType<T> ().ToArray (); }
		public T AddComponent<T> () where T : Component, new () {
			var c = new T { gameObject = this };
			comps.Add (c);
			Engine.call (c, "Awake");
			return c;
		}
		/// <summary>
		/// A message that no component has is passed over silently in this stub, while Unity by
		/// default logs an error that the message has no receiver.
		/// </summary>
		public void SendMessage (string method, object arg = null) {
			if (!activeInHierarchy) return;
			foreach (var c in comps.ToList ()) if (c is MonoBehaviour) Engine.call (c, method, arg);
		}
		public static GameObject Find (string name) { return Engine.objects.FirstOrDefault (o => o.name == name && o.live); }
		/// <summary>
		/// An undefined tag gives an empty array in this stub, unlike Unity, which throws.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag (string tag) { return Engine.objects.Where (o => o.tag == tag && o.live).ToArray (); }
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		internal override bool destroyed => gone || gameObject.destroyed;
		public Transform transform => gameObject.transform;
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public T GetComponent<T> () { return gameObject.GetComponent<T> (); }
	}

	public class Behaviour : Component { }

	public class WaitForSeconds {
		internal float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;
		public void Invoke (string method, float time) { Engine.invokes.Add (new Engine.Pending { owner = this, method = method, due = Engine.time + time }); }
		public void CancelInvoke (string method) { Engine.invokes.RemoveAll (i => i.owner == (object)this && i.method == method); }
		public void StartCoroutine (IEnumerator routine) { run (routine, null); }
		public void StartCoroutine (string method) { StartCoroutine (method, null); }
		public void StartCoroutine (string method, object arg) {
			var m = Engine.method (GetType (), method);
			run ((IEnumerator)m.Invoke (this, m.GetParameters ().Length == 0 ? null : new[] { arg }), method);
		}
		// stops the coroutines started by that method's name
		public void StopCoroutine (string method) { Engine.routines.RemoveAll (r => r.owner == this && r.name == method); }
		void run (IEnumerator body, string name) {
			var r = new Engine.Routine { owner = this, body = body, name = name };
			Engine.routines.Add (r);
			Engine.advance (r);
		}
		public static void print (object message) { Debug.Log (message); }
	}

	public class Transform : Component {
		Transform up_t;
		internal List<Transform> children = new List<Transform> ();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		/// <summary>
		/// Parent scale is ignored here and in InverseTransformPoint; Unity applies the parents'
		/// scale as well as their position and rotation.
		/// </summary>
		public Vector3 position {
			get { return up_t is null ? localPosition : up_t.position + up_t.rotation * localPosition; }
			set { localPosition = up_t is null ? value : Quaternion.Inverse (up_t.rotation) * (value - up_t.position); }
		}
		public Quaternion rotation {
			get { return up_t is null ? localRotation : up_t.rotation * localRotation; }
			set { localRotation = up_t is null ? value : Quaternion.Inverse (up_t.rotation) * value; }
		}
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler (value); } }
		public Transform parent { get { return up_t; } set { SetParent (value, true); } }
		public void SetParent (Transform value, bool worldPositionStays) {
			Vector3 p = position;
			Quaternion r = rotation;
			up_t?.children.Remove (this);
			up_t = value;
			value?.children.Add (this);
			if (worldPositionStays) { position = p; rotation = r; }
		}
		public Vector3 forward => rotation * Vector3.forward;
		public Vector3 right => rotation * Vector3.right;
		public Vector3 up => rotation * Vector3.up;
		public int childCount => children.Count;
		public Transform GetChild (int index) { return children[index]; }
		public Vector3 InverseTransformPoint (Vector3 point) { return Quaternion.Inverse (rotation) * (point - position); }
	}

	public static class Engine {
		public const float dt = 0.02f;
		public static int frame;
		public static float time => frame * dt;
		public static Dictionary<string, Action> scenes = new Dictionary<string, Action> ();
		public static string scene = "";
		public static List<string> errors = new List<string> ();
		internal static List<GameObject> objects = new List<GameObject> ();
		internal static List<Routine> routines = new List<Routine> ();
		internal static List<Pending> invokes = new List<Pending> ();
		internal static List<Object> dying = new List<Object> ();
		internal static string loading;
		static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo> ();

		internal class Routine { public MonoBehaviour owner; public string name; public IEnumerator body; public float wake; public int frame; }
		internal class Pending { public MonoBehaviour owner; public string method; public float due; }

		// a new game: nothing alive, PlayerPrefs read again from their file
		public static void Reset () {
			foreach (var o in objects) o.gone = true;
			objects.Clear (); routines.Clear (); invokes.Clear (); dying.Clear (); errors.Clear ();
			Physics.touching.Clear ();
			SceneManager.clear ();
			frame = 0; loading = null; scene = "";
			Input.set (false, false, false);
			Random.InitState (0);
			PlayerPrefs.load ();
		}

		// a prefab: kept out of the scene, only its clones live
		public static GameObject Prefab (GameObject go) { go.asset = true; go.active = true; return go; }

		public static IEnumerable<GameObject> Roots () { return objects.Where (o => o.inScene && o.transform.parent is null); }
		// the scene's objects, with the prefabs too when asked
		public static List<GameObject> All (bool prefabs = false) { return objects.Where (o => prefabs || o.inScene).ToList (); }

		public static void Load (string name) { loading = name; finish_load (); }

		// one frame; the input (NGUI's events) comes after the new objects' Start, as UICamera sends it from its Update
		public static void Step (Action input = null) {
			frame++;
			var live = objects.Where (o => o.live).SelectMany (o => o.comps.OfType<MonoBehaviour> ()).ToList ();
			foreach (var b in live) if (!b.started && alive (b)) { b.started = true; call (b, "Start"); }
			input?.Invoke ();
			foreach (var b in live) if (alive (b)) call (b, "Update");
			foreach (var r in routines.ToList ()) {
				if (!alive (r.owner)) routines.Remove (r);
				else if (r.wake < 0 ? r.frame < frame : time + 1e-4f >= r.wake) advance (r);
			}
			foreach (var i in invokes.ToList ()) {
				if (i.owner.destroyed) invokes.Remove (i);
				else if (time + 1e-4f >= i.due) { invokes.Remove (i); call (i.owner, i.method); }
			}
			// FixedUpdate runs once a frame here, after Update, coroutines and Invoke; Unity runs
			// it before Update at a fixed rate, so zero or several times in a frame.
			foreach (var b in live) if (b.started && alive (b)) call (b, "FixedUpdate");
			Physics.step ();
			foreach (var b in live) if (alive (b)) call (b, "OnGUI");
			foreach (var o in dying.ToList ()) kill (o);
			dying.Clear ();
			Input.set (Input.held, false, false);
			if (loading != null) finish_load ();
		}

		static bool alive (MonoBehaviour b) { return !b.destroyed && b.gameObject.live; }

		static void kill (Object o) {
			if (o is GameObject go) {
				foreach (var c in go.transform.children.ToList ()) kill (c.gameObject);
				go.gone = true;
				go.transform.SetParent (null, false);
				objects.Remove (go);
			} else if (o is Component c) {
				c.gone = true;
				c.gameObject.comps.Remove (c);
			}
		}

		static void finish_load () {
			string name = loading;
			loading = null;
			foreach (var o in objects.Where (o => o.transform.parent is null && !o.keep).ToList ()) kill (o);
			routines.RemoveAll (r => r.owner.destroyed);
			invokes.RemoveAll (i => i.owner.destroyed);
			scene = name;
			if (scenes.TryGetValue (name, out Action build)) build ();
			else Debug.LogError ("no scene " + name);
			SceneManager.loaded (name);
		}

		internal static void advance (Routine r) {
			bool more;
			try { more = r.body.MoveNext (); } catch (Exception e) { error (r.owner, e); more = false; }
			if (!more) { routines.Remove (r); return; }
			r.wake = r.body.Current is WaitForSeconds w ? time + w.seconds : -1;
			r.frame = frame;
		}

		internal static MethodInfo method (Type t, string name) {
			if (methods.TryGetValue ((t, name), out MethodInfo m)) return m;
			for (Type b = t; m == null && b != null && b != typeof (MonoBehaviour); b = b.BaseType)
				m = b.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).FirstOrDefault (x => x.Name == name);
			return methods[(t, name)] = m;
		}

		// a message by name, as Unity sends it: missing methods are passed over, exceptions are logged
		internal static void call (Component c, string name, object arg = null) {
			var m = method (c.GetType (), name);
			if (m == null) return;
			try { m.Invoke (c, m.GetParameters ().Length == 0 ? null : new[] { arg }); }
			catch (TargetInvocationException e) { error (c, e.InnerException); }
		}

		static void error (Component c, Exception e) {
			string text = c.GetType ().Name + " on " + c.gameObject.name + ": " + e;
			errors.Add (text);
			Debug.LogError (text);
		}

		internal static GameObject clone (GameObject s, Transform parent, Dictionary<object, object> map) {
			var d = new GameObject (s.name) { tag = s.tag, active = s.active };
			map[s] = d;
			map[s.transform] = d.transform;
			d.transform.SetParent (parent, false);
			d.transform.localPosition = parent is null ? s.transform.position : s.transform.localPosition;
			d.transform.localRotation = parent is null ? s.transform.rotation : s.transform.localRotation;
			d.transform.localScale = s.transform.localScale;
			foreach (var c in s.comps.Where (c => !(c is Transform))) {
				var n = (Component)Activator.CreateInstance (c.GetType ());
				n.gameObject = d;
				d.comps.Add (n);
				map[c] = n;
			}
			foreach (var child in s.transform.children.ToList ()) clone (child.gameObject, d.transform, map);
			return d;
		}

		internal static void copy_fields (Component s, Component d, Dictionary<object, object> map) {
			// Every instance field is copied, private unserialized ones too; Unity's Instantiate
			// copies only serialized fields and leaves the rest at their defaults.
			for (Type t = s.GetType (); t != typeof (MonoBehaviour) && t != typeof (Component); t = t.BaseType)
				foreach (var f in t.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					object v = f.GetValue (s);
					if (v != null && map.TryGetValue (v, out object m)) v = m;
					else if (v is Material mat) v = new Material { color = mat.color, colors = new Dictionary<string, Color> (mat.colors) };
					f.SetValue (d, v);
				}
		}
	}
}
