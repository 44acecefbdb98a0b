// Stand-in for Unity's object model (Object, GameObject, Component, Behaviour, MonoBehaviour), written from what the game calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public partial class Object
	{
		string _name;
		internal bool destroyed;
		public virtual string name { get { return _name; } set { _name = value; } }
		public static bool operator == (Object a, Object b) {
			bool an = (object)a == null || a.destroyed, bn = (object)b == null || b.destroyed;
			return an || bn ? an && bn : ReferenceEquals (a, b);
		}
		public static bool operator != (Object a, Object b) => !(a == b);
		public static implicit operator bool (Object o) => o != null;
		public override bool Equals (object o) => o is Object u ? this == u : o == null && destroyed;
		public override int GetHashCode () => base.GetHashCode ();
		/// <summary>
		/// This gives only the name, unlike Unity, which appends the type in parentheses, as in
		/// "Cube (UnityEngine.GameObject)".
		/// </summary>
		public override string ToString () => name;

		public static void Destroy (Object o) { Destroy (o, 0); }
		public static void Destroy (Object o, float t) { if (o != null) Host.Destroy (o, t); }
		public static void DestroyImmediate (Object o) { if (o != null) Host.DestroyNow (o); }
		public static void DontDestroyOnLoad (Object o) {
			GameObject g = o as GameObject ?? (o as Component)?.gameObject;
			if (g != null) g.transform.root.gameObject.kept = true;
		}
		public static Object Instantiate (Object original) => Host.Clone (original, null, null);
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) => Host.Clone (original, position, rotation);
		public static T FindObjectOfType<T> () where T : Object => (T)FindObjectOfType (typeof (T));
		public static Object FindObjectOfType (Type t) => FindObjectsOfType (t).FirstOrDefault ();
		public static Object[] FindObjectsOfType (Type t) =>
			Host.Live ().SelectMany (g => g.components).Where (c => t.IsInstanceOfType (c)).Cast<Object> ()
				.Concat (t == typeof (GameObject) ? Host.Live () : Enumerable.Empty<Object> ()).ToArray ();
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public sealed partial class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		internal bool kept, asset;
		bool _active = true;
		public string tag = "Untagged";
		public int layer;
		public Transform transform { get; }

		public GameObject () : this ("New Game Object") { }
		public GameObject (string name) : this (name, false) { }
		internal GameObject (string name, bool asset) {
			this.name = name;
			this.asset = asset;
			transform = new Transform { gameObject = this };
			components.Add (transform);
			Host.Register (this);
		}
		public GameObject gameObject => this;
		public bool activeSelf => _active;
		public bool activeInHierarchy => _active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		public bool active { get { return activeInHierarchy; } set { SetActive (value); } }
		public void SetActive (bool value) {
			if (_active == value) return;
			bool was = activeInHierarchy;
			_active = value;
			Host.ActivationChanged (this, was);
		}
		public void SetActiveRecursively (bool value) {
			// What changes is whole branches: each gets OnEnable/OnDisable from its top.
			List<Transform> changed = transform.SelfAndDescendants ().Where (t => t.gameObject.activeInHierarchy != value).ToList ();
			foreach (Transform t in transform.SelfAndDescendants ()) t.gameObject._active = value;
			foreach (Transform t in changed.Where (t => !changed.Contains (t.parent))) Host.ActivationChanged (t.gameObject, !value);
		}
		public bool CompareTag (string t) => tag == t;

		public T GetComponent<T> () => (T)(object)GetComponent (typeof (T));
		public Component GetComponent (Type t) => components.FirstOrDefault (c => t.IsInstanceOfType (c) && !c.destroyed);
		public Component GetComponent (string type) => components.FirstOrDefault (c => c.GetType ().Name == type && !c.destroyed);
		public T[] GetComponents<T> () => components.Where (c => c is T && !c.destroyed).Cast<T> ().ToArray ();
		public T GetComponentInChildren<T> () => GetComponentsInChildren<T> ().FirstOrDefault ();
		public T[] GetComponentsInChildren<T> () => GetComponentsInChildren<T> (false);
		public T[] GetComponentsInChildren<T> (bool includeInactive) =>
			transform.SelfAndDescendants ().Where (t => includeInactive || t.gameObject.activeInHierarchy).SelectMany (t => t.gameObject.GetComponents<T> ()).ToArray ();
		public T AddComponent<T> () where T : Component => (T)AddComponent (typeof (T));
		public Component AddComponent (Type t) {
			Component c = (Component)Activator.CreateInstance (t);
			c.gameObject = this;
			components.Add (c);
			Host.Added (c);
			return c;
		}

		public void SendMessage (string method) { SendMessage (method, null, SendMessageOptions.RequireReceiver); }
		public void SendMessage (string method, object value) { SendMessage (method, value, SendMessageOptions.RequireReceiver); }
		public void SendMessage (string method, SendMessageOptions o) { SendMessage (method, null, o); }
		public void SendMessage (string method, object value, SendMessageOptions o) {
			bool got = false;
			if (activeInHierarchy)
				foreach (MonoBehaviour m in components.OfType<MonoBehaviour> ().ToArray ())
					got |= Host.Call (m, method, value, true);
			if (!got && o == SendMessageOptions.RequireReceiver) Debug.LogError ("SendMessage " + method + " has no receiver on " + name);
		}
		public void BroadcastMessage (string method, object value = null, SendMessageOptions o = SendMessageOptions.RequireReceiver) {
			// The options argument is ignored and no error is logged when nothing receives the
			// message, unlike Unity, which logs one under RequireReceiver.
			foreach (Transform t in transform.SelfAndDescendants ()) t.gameObject.SendMessage (method, value, SendMessageOptions.DontRequireReceiver);
		}

		public static GameObject Find (string path) {
			string[] parts = path.Trim ('/').Split ('/');
			foreach (GameObject g in Host.Live ())
				if (g.activeInHierarchy && g.name == parts[parts.Length - 1]) {
					Transform t = g.transform; int i = parts.Length - 2;
					while (i >= 0 && t.parent != null && t.parent.name == parts[i]) { t = t.parent; i--; }
					if (i < 0 && (!path.StartsWith ("/") || t.parent == null)) return g;
				}
			return null;
		}
		public static GameObject FindWithTag (string tag) => FindGameObjectsWithTag (tag).FirstOrDefault ();
		public static GameObject FindGameObjectWithTag (string tag) => FindWithTag (tag);
		/// <summary>
		/// A tag that is not defined gives an empty array here, and null from FindWithTag, unlike
		/// Unity, which throws.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag (string tag) => Host.Live ().Where (g => g.tag == tag && g.activeInHierarchy).ToArray ();
	}

	public partial class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public T GetComponent<T> () => gameObject.GetComponent<T> ();
		public Component GetComponent (Type t) => gameObject.GetComponent (t);
		public Component GetComponent (string t) => gameObject.GetComponent (t);
		public T[] GetComponents<T> () => gameObject.GetComponents<T> ();
		public T GetComponentInChildren<T> () => gameObject.GetComponentInChildren<T> ();
		public T[] GetComponentsInChildren<T> () => gameObject.GetComponentsInChildren<T> ();
		public T[] GetComponentsInChildren<T> (bool inactive) => gameObject.GetComponentsInChildren<T> (inactive);
		public bool CompareTag (string t) => gameObject.tag == t;
		public void SendMessage (string m) { gameObject.SendMessage (m); }
		public void SendMessage (string m, object v) { gameObject.SendMessage (m, v); }
		public void SendMessage (string m, object v, SendMessageOptions o) { gameObject.SendMessage (m, v, o); }
		internal Component Copy () => (Component)MemberwiseClone ();
	}

	public partial class Behaviour : Component
	{
		bool _enabled = true;
		public bool enabled {
			get { return _enabled; }
			set { if (_enabled != value) { _enabled = value; Host.EnabledChanged (this); } }
		}
	}

	public partial class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;
		public Coroutine StartCoroutine (IEnumerator routine) => Host.StartCoroutine (this, routine, null);
		public Coroutine StartCoroutine (string method) => StartCoroutine (method, null);
		public Coroutine StartCoroutine (string method, object value) {
			MethodInfo mi = Host.Method (GetType (), method);
			object[] args = mi.GetParameters ().Length == 0 ? null : new[] { value };
			return Host.StartCoroutine (this, (IEnumerator)mi.Invoke (this, args), method);
		}
		public void StopCoroutine (string method) { Host.StopCoroutines (this, c => c.method == method); }
		public void StopCoroutine (IEnumerator routine) { Host.StopCoroutines (this, c => c.routine == routine); }
		public void StopCoroutine (Coroutine routine) { Host.StopCoroutines (this, c => c == routine); }
		public void StopAllCoroutines () { Host.StopCoroutines (this, c => true); }
		public void Invoke (string method, float time) { Host.Invoke (this, method, time, -1); }
		public void InvokeRepeating (string method, float time, float rate) { Host.Invoke (this, method, time, rate); }
		public void CancelInvoke () { Host.CancelInvoke (this, null); }
		public void CancelInvoke (string method) { Host.CancelInvoke (this, method); }
		public bool IsInvoking (string method) => Host.IsInvoking (this, method);
		public static void print (object message) { Debug.Log (message); }
	}

	public class YieldInstruction { }
	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal string method;
		internal bool done;
		internal float until;
	}
	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}
	public sealed class WaitForEndOfFrame : YieldInstruction { }
	public sealed class WaitForFixedUpdate : YieldInstruction { }
	public partial class AsyncOperation : YieldInstruction
	{
		public bool isDone { get; internal set; }
		/// <summary>
		/// Progress jumps from 0 to 1 with no values between, unlike Unity's, which rises as the
		/// operation runs.
		/// </summary>
		public float progress => isDone ? 1 : 0;
	}
}
