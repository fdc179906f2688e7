// A small working replacement for NCMB (NIFCLOUD mobile backend)'s data store: objects of a class saved with an id,
// queries with WhereEqualTo, OrderByDescending, FindAsync and CountAsync. Records live in ncmb.json in the working
// folder (or the file named by $NCMB_STORE), so a ranking gathers across runs; callbacks run at once.
// NCMBUser.LogInAsync is a plain stand-in for the backend's sign-in: it accepts anyone.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace NCMB {
	public class NCMBException : Exception { }

	public class NCMBObject {
		internal string className, objectId;
		internal Dictionary<string, object> fields = new Dictionary<string, object> ();
		public NCMBObject (string className) { this.className = className; }
		public object this[string key] {
			get { return fields.TryGetValue (key, out object v) ? v : null; }
			set { fields[key] = value; }
		}
		public void SaveAsync () {
			var all = Store.read ();
			if (!all.ContainsKey (className)) all[className] = new List<Dictionary<string, object>> ();
			var list = all[className];
			if (objectId == null) objectId = Guid.NewGuid ().ToString ("N").Substring (0, 10);
			else list.RemoveAll (r => (string)r["objectId"] == objectId);
			var record = new Dictionary<string, object> (fields) { ["objectId"] = objectId };
			list.Add (record);
			Store.write (all);
		}
	}

	public class NCMBQuery<T> where T : NCMBObject {
		string className, order;
		Dictionary<string, object> equal = new Dictionary<string, object> ();
		public NCMBQuery (string className) { this.className = className; }
		public NCMBQuery<T> WhereEqualTo (string key, object value) { equal[key] = value; return this; }
		public NCMBQuery<T> OrderByDescending (string key) { order = key; return this; }

		List<NCMBObject> find () {
			var all = Store.read ();
			var found = (all.TryGetValue (className, out var list) ? list : new List<Dictionary<string, object>> ())
				.Where (r => equal.All (e => r.TryGetValue (e.Key, out object v) && Equals (Convert.ToString (v), Convert.ToString (e.Value))))
				.Select (r => new NCMBObject (className) { objectId = (string)r["objectId"], fields = r.Where (f => f.Key != "objectId").ToDictionary (f => f.Key, f => f.Value) });
			if (order != null) found = found.OrderByDescending (o => o[order] is string ? 0 : Convert.ToDouble (o[order] ?? 0));
			return found.ToList ();
		}
		public void FindAsync (Action<List<T>, NCMBException> callback) { callback (find ().Cast<T> ().ToList (), null); }
		public void CountAsync (Action<int, NCMBException> callback) { callback (find ().Count, null); }
	}

	public class NCMBUser {
		public static NCMBUser CurrentUser;
		public string UserName;
		public static void LogInAsync (string name, string password, Action<NCMBException> callback) {
			CurrentUser = new NCMBUser { UserName = name };
			callback (null);
		}
	}

	static class Store {
		static string file => Environment.GetEnvironmentVariable ("NCMB_STORE") ?? "ncmb.json";

		internal static Dictionary<string, List<Dictionary<string, object>>> read () {
			var all = new Dictionary<string, List<Dictionary<string, object>>> ();
			if (!File.Exists (file)) return all;
			foreach (var c in JsonSerializer.Deserialize<Dictionary<string, List<Dictionary<string, JsonElement>>>> (File.ReadAllText (file)))
				all[c.Key] = c.Value.Select (r => r.ToDictionary (f => f.Key, f => f.Value.ValueKind == JsonValueKind.Number ? f.Value.GetInt64 () : (object)f.Value.ToString ())).ToList ();
			return all;
		}
		internal static void write (Dictionary<string, List<Dictionary<string, object>>> all) { File.WriteAllText (file, JsonSerializer.Serialize (all)); }
	}
}

namespace MiniJSON {
	// ranking_on imports this namespace and calls nothing in it
	static class Json { }
}
