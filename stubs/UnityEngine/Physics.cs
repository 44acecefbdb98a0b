// Stand-in for Unity's physics, plain: a Rigidbody moves by its velocity each fixed step unless frozen;
// colliders are boxes along the world axes and send OnTriggerEnter/Stay/Exit and OnCollisionEnter when
// their bounds start, go on and stop overlapping. No gravity (the tracks have no ground to land on), no wheels.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum ForceMode { Force, Acceleration, Impulse, VelocityChange }

	[System.Flags]
	public enum RigidbodyConstraints { None = 0, FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8, FreezeRotationX = 16, FreezeRotationY = 32, FreezeRotationZ = 64, FreezePosition = 14, FreezeRotation = 112, FreezeAll = 126 }

	public partial class Rigidbody : Component
	{
		public Vector3 velocity, angularVelocity, centerOfMass;
		public float mass = 1, drag, angularDrag = 0.05f;
		public bool useGravity = true, isKinematic;
		public RigidbodyConstraints constraints;
		public void AddForce (Vector3 f, ForceMode m = ForceMode.Force) {
			if (isKinematic) return;
			velocity += m == ForceMode.VelocityChange ? f : m == ForceMode.Acceleration ? f * Time.fixedDeltaTime
				: m == ForceMode.Impulse ? f / mass : f * Time.fixedDeltaTime / mass;
		}
		public void AddRelativeForce (Vector3 f, ForceMode m = ForceMode.Force) { AddForce (transform.TransformDirection (f), m); }
		/// <summary>
		/// The position is ignored, so no torque is added, unlike Unity, which also turns the body
		/// when the point is off its center of mass.
		/// </summary>
		public void AddForceAtPosition (Vector3 f, Vector3 p, ForceMode m = ForceMode.Force) { AddForce (f, m); }

		internal void Step (float dt) {
			if (isKinematic) return;
			Vector3 v = velocity * Mathf.Max (0, 1 - drag * dt);
			if ((constraints & RigidbodyConstraints.FreezePositionX) != 0) v.x = 0;
			if ((constraints & RigidbodyConstraints.FreezePositionY) != 0) v.y = 0;
			if ((constraints & RigidbodyConstraints.FreezePositionZ) != 0) v.z = 0;
			velocity = v;
			transform.position += v * dt;
			if ((constraints & RigidbodyConstraints.FreezeRotation) == 0 && angularVelocity.sqrMagnitude > 0)
				transform.rotation = Quaternion.AngleAxis (angularVelocity.magnitude * Mathf.Rad2Deg * dt, angularVelocity) * transform.rotation;
		}
	}

	public partial struct Bounds
	{
		public Vector3 center, size;
		public Bounds (Vector3 center, Vector3 size) { this.center = center; this.size = size; }
		public Vector3 extents => size * 0.5f;
		public Vector3 min => center - extents;
		public Vector3 max => center + extents;
		public bool Intersects (Bounds b) =>
			min.x <= b.max.x && max.x >= b.min.x && min.y <= b.max.y && max.y >= b.min.y && min.z <= b.max.z && max.z >= b.min.z;
		public bool Contains (Vector3 p) => p.x >= min.x && p.x <= max.x && p.y >= min.y && p.y <= max.y && p.z >= min.z && p.z <= max.z;
	}

	public partial class Collider : Component
	{
		bool _enabled = true;
		public bool enabled { get { return _enabled; } set { _enabled = value; } }
		public bool isTrigger;
		public Rigidbody attachedRigidbody {
			get { for (Transform t = transform; t != null; t = t.parent) { Rigidbody r = t.GetComponent<Rigidbody> (); if (r != null) return r; } return null; }
		}
		public virtual Bounds bounds => new Bounds (transform.position, Vector3.zero);
	}

	public partial class BoxCollider : Collider
	{
		public Vector3 center, size = Vector3.one;
		public override Bounds bounds {
			get {
				Vector3 s = transform.lossyScale;
				return new Bounds (transform.TransformPoint (center), new Vector3 (Mathf.Abs (size.x * s.x), Mathf.Abs (size.y * s.y), Mathf.Abs (size.z * s.z)));
			}
		}
	}

	public partial struct WheelHit
	{
		public float forwardSlip, sidewaysSlip;
		public Vector3 point;
		public Collider collider;
	}

	/// <summary>A wheel holds what is set; the car scripts move the car themselves.</summary>
	public partial class WheelCollider : Collider
	{
		public float motorTorque, brakeTorque, steerAngle, rpm, radius = 0.4f, mass = 20, suspensionDistance = 0.2f;
		public bool isGrounded = true;
		/// <summary>
		/// The hit is always straight below by radius, with no collider and zero slips, and the
		/// result is isGrounded as set, unlike Unity, which reports the real ground contact.
		/// </summary>
		public bool GetGroundHit (out WheelHit hit) { hit = new WheelHit { point = transform.position - Vector3.up * radius }; return isGrounded; }
	}

	public partial class Collision
	{
		public Collider collider { get; internal set; }
		public GameObject gameObject => collider.gameObject;
		public Transform transform => collider.transform;
		public Rigidbody rigidbody => collider.attachedRigidbody;
		public Vector3 relativeVelocity { get; internal set; }
		public ContactPoint[] contacts { get; internal set; }
	}

	public partial struct ContactPoint
	{
		public Vector3 point, normal;
		public Collider thisCollider, otherCollider;
	}

	public partial struct RaycastHit
	{
		public Collider collider;
		public Vector3 point;
		public float distance;
		public Transform transform => collider.transform;
	}

	public partial struct Ray
	{
		public Vector3 origin, direction;
		public Ray (Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
		public Vector3 GetPoint (float d) => origin + direction * d;
	}

	public static partial class LayerMask
	{
		// The layer names the game asks for: auto mode's road walls, on 8 and 9 (the explosions test 10, 11, 12 and 14).
		public static string LayerToName (int layer) => layer == 0 ? "Default" : layer == 8 ? "road_wall_Left" : layer == 9 ? "road_wall_Right" : "Layer" + layer;
	}

	public static partial class Physics
	{
		/// <summary>Every collider whose box the ray passes through within the distance (slab test).</summary>
		public static RaycastHit[] RaycastAll (Vector3 origin, Vector3 direction, float distance = float.PositiveInfinity) {
			Vector3 d = direction.normalized;
			var hits = new List<RaycastHit> ();
			foreach (Collider c in Host.Colliders ()) {
				Bounds b = c.bounds;
				float t0 = 0, t1 = distance;
				bool miss = false;
				for (int i = 0; i < 3 && !miss; i++) {
					if (Mathf.Abs (d[i]) < 1e-8f) { miss = origin[i] < b.min[i] || origin[i] > b.max[i]; continue; }
					float a = (b.min[i] - origin[i]) / d[i], e = (b.max[i] - origin[i]) / d[i];
					if (a > e) { float x = a; a = e; e = x; }
					t0 = Mathf.Max (t0, a); t1 = Mathf.Min (t1, e);
					miss = t0 > t1;
				}
				// A ray that starts inside a box hits it at distance 0 here, unlike Unity, whose
				// raycasts miss colliders they start inside.
				if (!miss) hits.Add (new RaycastHit { collider = c, distance = t0, point = origin + d * t0 });
			}
			return hits.ToArray ();
		}
		public static RaycastHit[] RaycastAll (Ray ray, float distance = float.PositiveInfinity) => RaycastAll (ray.origin, ray.direction, distance);
	}

	public static partial class Host
	{
		static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)> ();

		internal static List<Collider> Colliders () =>
			Live ().Where (g => g.activeInHierarchy).SelectMany (g => g.components.OfType<Collider> ()).Where (c => c.enabled && !(c is WheelCollider)).ToList ();

		static partial void StepPhysics () {
			foreach (Rigidbody r in Live ().Where (g => g.activeInHierarchy).SelectMany (g => g.components.OfType<Rigidbody> ()).ToList ())
				r.Step (Time.fixedDeltaTime);
			List<Collider> cs = Colliders ();
			// Each collider's box and body as the step found them, worked out once for all its pairs.
			Bounds[] box = cs.Select (c => c.bounds).ToArray ();
			Rigidbody[] body = cs.Select (c => c.attachedRigidbody).ToArray ();
			var now = new HashSet<(Collider, Collider)> ();
			for (int i = 0; i < cs.Count; i++)
				for (int j = i + 1; j < cs.Count; j++) {
					Collider a = cs[i], b = cs[j];
					Rigidbody ra = body[i], rb = body[j];
					if (ra == null && rb == null || ra == rb || !box[i].Intersects (box[j])) continue;
					now.Add ((a, b));
					bool trigger = a.isTrigger || b.isTrigger, was = touching.Contains ((a, b));
					if (trigger) { Contact (a, b, was ? "OnTriggerStay" : "OnTriggerEnter", null); Contact (b, a, was ? "OnTriggerStay" : "OnTriggerEnter", null); }
					else if (!was) {
						// A kinematic body meeting a collider with no rigidbody, or another
						// kinematic body, still gets OnCollisionEnter here, unlike Unity, which
						// sends no collision messages for such pairs.
						Vector3 rv = (ra != null ? ra.velocity : Vector3.zero) - (rb != null ? rb.velocity : Vector3.zero);
						Vector3 p = (box[i].center + box[j].center) / 2, n = (box[i].center - box[j].center).normalized;
						Contact (a, b, "OnCollisionEnter", new Collision { collider = b, relativeVelocity = rv, contacts = new[] { new ContactPoint { point = p, normal = n, thisCollider = a, otherCollider = b } } });
						Contact (b, a, "OnCollisionEnter", new Collision { collider = a, relativeVelocity = -rv, contacts = new[] { new ContactPoint { point = p, normal = -n, thisCollider = b, otherCollider = a } } });
					}
				}
			foreach (var p in touching.Where (p => !now.Contains (p)).ToList ())
				if (p.Item1.isTrigger || p.Item2.isTrigger) { Contact (p.Item1, p.Item2, "OnTriggerExit", null); Contact (p.Item2, p.Item1, "OnTriggerExit", null); }
			touching.Clear ();
			touching.UnionWith (now);
		}

		// The message goes to the collider's object and, if it is another, to its rigidbody's object.
		static void Contact (Collider self, Collider other, string message, Collision c) {
			if (self.destroyed || other.destroyed) return;
			object arg = c ?? (object)other;
			self.gameObject.SendMessage (message, arg, SendMessageOptions.DontRequireReceiver);
			Rigidbody r = self.attachedRigidbody;
			if (r != null && r.gameObject != self.gameObject) r.gameObject.SendMessage (message, arg, SendMessageOptions.DontRequireReceiver);
		}
	}
}
