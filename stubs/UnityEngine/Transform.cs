// Stand-in for Unity's Transform: a hierarchy of local positions, rotations and scales.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum Space { World, Self }

	public partial class Transform : Component, IEnumerable
	{
		Transform _parent;
		internal readonly List<Transform> children = new List<Transform> ();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Transform parent {
			get { return _parent; }
			set { SetParent (value, true); }
		}
		public void SetParent (Transform p) { SetParent (p, true); }
		public void SetParent (Transform p, bool worldPositionStays) {
			Vector3 pos = position; Quaternion rot = rotation;
			_parent?.children.Remove (this);
			_parent = p;
			p?.children.Add (this);
			// Unity's SetParent with worldPositionStays also changes localScale so that the world
			// scale stays the same, but this stub restores only the world position and rotation
			// and leaves localScale as it was.
			if (worldPositionStays) { position = pos; rotation = rot; }
		}
		public Transform root => _parent == null ? this : _parent.root;
		public int childCount => children.Count;
		public Transform GetChild (int i) => children[i];
		public IEnumerator GetEnumerator () => children.ToList ().GetEnumerator ();
		internal IEnumerable<Transform> SelfAndDescendants () => new[] { this }.Concat (children.ToList ().SelectMany (c => c.SelfAndDescendants ()));
		public Transform Find (string path) {
			Transform t = this;
			foreach (string n in path.Split ('/')) {
				t = t.children.FirstOrDefault (c => c.name == n);
				if (t == null) return null;
			}
			return t;
		}
		public Transform FindChild (string path) => Find (path);
		public bool IsChildOf (Transform p) => this == p || _parent != null && _parent.IsChildOf (p);

		public Vector3 TransformPoint (Vector3 p) {
			Vector3 v = localRotation * Vector3.Scale (localScale, p) + localPosition;
			return _parent == null ? v : _parent.TransformPoint (v);
		}
		public Vector3 InverseTransformPoint (Vector3 w) {
			Vector3 q = (_parent == null ? w : _parent.InverseTransformPoint (w)) - localPosition;
			q = Quaternion.Inverse (localRotation) * q;
			return new Vector3 (Div (q.x, localScale.x), Div (q.y, localScale.y), Div (q.z, localScale.z));
		}
		static float Div (float a, float b) => b == 0 ? 0 : a / b;
		public Vector3 TransformDirection (Vector3 d) => rotation * d;
		public Vector3 InverseTransformDirection (Vector3 d) => Quaternion.Inverse (rotation) * d;
		public Vector3 position {
			get { return _parent == null ? localPosition : _parent.TransformPoint (localPosition); }
			set { localPosition = _parent == null ? value : _parent.InverseTransformPoint (value); }
		}
		public Quaternion rotation {
			get { return _parent == null ? localRotation : _parent.rotation * localRotation; }
			set { localRotation = _parent == null ? value : Quaternion.Inverse (_parent.rotation) * value; }
		}
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler (value); } }
		public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler (value); } }
		public Vector3 lossyScale => _parent == null ? localScale : Vector3.Scale (_parent.lossyScale, localScale);
		public Vector3 forward { get { return rotation * Vector3.forward; } set { rotation = Quaternion.LookRotation (value); } }
		public Vector3 right => rotation * Vector3.right;
		public Vector3 up => rotation * Vector3.up;

		public void Translate (Vector3 v) { Translate (v, Space.Self); }
		public void Translate (float x, float y, float z) { Translate (new Vector3 (x, y, z)); }
		public void Translate (Vector3 v, Space s) { position += s == Space.Self ? TransformDirection (v) : v; }
		public void Rotate (Vector3 e) { Rotate (e, Space.Self); }
		public void Rotate (float x, float y, float z) { Rotate (new Vector3 (x, y, z)); }
		public void Rotate (Vector3 e, Space s) {
			if (s == Space.Self) localRotation = localRotation * Quaternion.Euler (e);
			else rotation = Quaternion.Euler (e) * rotation;
		}
		public void Rotate (Vector3 axis, float angle) { localRotation = localRotation * Quaternion.AngleAxis (angle, axis); }
		public void RotateAround (Vector3 point, Vector3 axis, float angle) {
			Quaternion q = Quaternion.AngleAxis (angle, axis);
			position = point + q * (position - point);
			rotation = q * rotation;
		}
		public void LookAt (Transform t) { LookAt (t.position); }
		public void LookAt (Vector3 p) { LookAt (p, Vector3.up); }
		public void LookAt (Vector3 p, Vector3 up) { if (p != position) rotation = Quaternion.LookRotation (p - position, up); }
	}
}
