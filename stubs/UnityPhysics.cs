// Stand-in for Unity's physics and camera, plainly: box and sphere colliders (axis-aligned, unscaled),
// rigidbodies that move by their velocity with drag and no gravity, Physics.Raycast to the nearest active collider,
// trigger and collision messages when colliders start or stop overlapping, and an orthographic Camera.main.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public enum ForceMode { Force, Impulse, VelocityChange, Acceleration }

	// a box: centre and size, around the object's position
	public class Collider : Component {
		public Vector3 center;
		public Vector3 size = Vector3.one;
		public bool isTrigger;
		internal Vector3 middle => transform.position + center;
		internal virtual Vector3 closest (Vector3 p) { return Vector3.Max (middle - size / 2, Vector3.Min (p, middle + size / 2)); }
		/// <summary>
		/// A ray starting inside the box gives 0 here and counts as a hit at the origin, as the
		/// sphere version does too; Unity's Raycast does not detect colliders that contain the
		/// ray's origin.
		/// </summary>
		internal virtual float entry (Ray ray) {
			float near = 0, far = float.MaxValue;
			Vector3 lo = middle - size / 2, hi = middle + size / 2;
			float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
			float[] l = { lo.x, lo.y, lo.z }, h = { hi.x, hi.y, hi.z };
			for (int i = 0; i < 3; i++) {
				if (Math.Abs (d[i]) < 1e-6f) { if (o[i] < l[i] || o[i] > h[i]) return -1; continue; }
				float a = (l[i] - o[i]) / d[i], b = (h[i] - o[i]) / d[i];
				near = Math.Max (near, Math.Min (a, b));
				far = Math.Min (far, Math.Max (a, b));
			}
			return near <= far ? near : -1;
		}
		internal bool overlaps (Collider other) {
			if (other is SphereCollider s) return Vector3.Distance (closest (s.middle), s.middle) <= s.radius;
			if (this is SphereCollider) return other.overlaps (this);
			Vector3 a = middle - size / 2, b = middle + size / 2, c = other.middle - other.size / 2, d = other.middle + other.size / 2;
			return a.x <= d.x && c.x <= b.x && a.y <= d.y && c.y <= b.y && a.z <= d.z && c.z <= b.z;
		}
	}

	public class SphereCollider : Collider {
		public float radius = 0.5f;
		internal override Vector3 closest (Vector3 p) {
			Vector3 v = p - middle;
			return v.magnitude <= radius ? p : middle + v.normalized * radius;
		}
		internal override float entry (Ray ray) {
			Vector3 m = ray.origin - middle;
			float b = Vector3.Dot (m, ray.direction), c = Vector3.Dot (m, m) - radius * radius;
			float disc = b * b - c;
			if (c > 0 && b > 0 || disc < 0) return -1;
			return Math.Max (0, -b - (float)Math.Sqrt (disc));
		}
	}

	public class Rigidbody : Component {
		public Vector3 velocity;
		public Vector3 angularVelocity;
		public float drag;
		public void AddForce (float x, float y, float z, ForceMode mode) {
			var v = new Vector3 (x, y, z);
			// Mass is ignored, so Impulse acts like VelocityChange and Force like Acceleration;
			// Unity divides Force and Impulse by the body's mass.
			velocity = velocity + (mode == ForceMode.VelocityChange || mode == ForceMode.Impulse ? v : v * Time.deltaTime);
		}
		/// <summary>
		/// Torque goes straight into angularVelocity times deltaTime; Unity divides it by the
		/// body's inertia tensor.
		/// </summary>
		public void AddTorque (float x, float y, float z) { angularVelocity = angularVelocity + new Vector3 (x, y, z) * Time.deltaTime; }
		public Vector3 GetPointVelocity (Vector3 point) { return velocity + Vector3.Cross (angularVelocity, point - transform.position); }
	}

	public struct ContactPoint {
		public Vector3 point;
	}

	public class Collision {
		public Collider collider;
		public ContactPoint[] contacts;
		public GameObject gameObject => collider.gameObject;
		public Transform transform => collider.transform;
	}

	public struct RaycastHit {
		public Collider collider;
		public Vector3 point;
		public float distance;
	}

	public static class Physics {
		internal static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)> ();

		static List<Collider> colliders () {
			return Engine.objects.Where (o => o.live).SelectMany (o => o.comps.OfType<Collider> ()).ToList ();
		}

		public static bool Raycast (Ray ray, out RaycastHit hit, float maxDistance) {
			hit = new RaycastHit { distance = float.MaxValue };
			foreach (var c in colliders ()) {
				float t = c.entry (ray);
				if (t >= 0 && t <= maxDistance && t < hit.distance) hit = new RaycastHit { collider = c, point = ray.GetPoint (t), distance = t };
			}
			return hit.collider != null;
		}

		internal static void step () {
			foreach (var rb in Engine.objects.Where (o => o.live).Select (o => o.GetComponent<Rigidbody> ()).Where (r => r != null).ToList ()) {
				rb.transform.position = rb.transform.position + rb.velocity * Time.deltaTime;
				Vector3 spin = rb.angularVelocity * (Time.deltaTime * 180 / (float)Math.PI);
				rb.transform.rotation = Quaternion.Euler (spin) * rb.transform.rotation;
				rb.velocity = rb.velocity * Math.Max (0, 1 - rb.drag * Time.deltaTime);
			}
			var all = colliders ();
			var now = new HashSet<(Collider, Collider)> ();
			for (int i = 0; i < all.Count; i++)
				for (int j = i + 1; j < all.Count; j++) {
					Collider a = all[i], b = all[j];
					bool trigger = a.isTrigger || b.isTrigger;
					// Trigger pairs pass this check with no Rigidbody at all; Unity sends trigger
					// messages only when one of the two colliders has a Rigidbody.
					if (a.gameObject == b.gameObject || !trigger && a.GetComponent<Rigidbody> () == null && b.GetComponent<Rigidbody> () == null) continue;
					if (!a.overlaps (b)) continue;
					now.Add ((a, b));
					if (touching.Contains ((a, b))) continue;
					if (trigger) { tell (a, "OnTriggerEnter", b); tell (b, "OnTriggerEnter", a); }
					else { tell (a, "OnCollisionEnter", hit (a, b)); tell (b, "OnCollisionEnter", hit (b, a)); }
				}
			// Only pairs with a trigger get an exit message; Unity also sends OnCollisionExit when
			// solid colliders part.
			foreach (var (a, b) in touching.Where (p => !now.Contains (p)).ToList ())
				if (a.gameObject.live && b.gameObject.live && (a.isTrigger || b.isTrigger)) { tell (a, "OnTriggerExit", b); tell (b, "OnTriggerExit", a); }
			touching = now;
		}

		static Collision hit (Collider self, Collider other) {
			return new Collision { collider = other, contacts = new[] { new ContactPoint { point = other.closest (self.middle) } } };
		}

		static void tell (Collider c, string message, object arg) {
			if (!c.gameObject.destroyed) foreach (var b in c.gameObject.comps.OfType<MonoBehaviour> ().ToList ()) Engine.call (b, message, arg);
		}
	}

	// orthographic: screen units are world units across the camera's view
	public class Camera : Behaviour {
		public static Camera main {
			get {
				var go = GameObject.FindGameObjectsWithTag ("MainCamera").FirstOrDefault (o => o.GetComponent<Camera> () != null);
				return go?.GetComponent<Camera> ();
			}
		}
		public Ray ScreenPointToRay (Vector3 position) {
			return new Ray (transform.position + transform.right * position.x + transform.up * position.y, transform.forward);
		}
	}
}
