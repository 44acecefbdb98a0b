// Stand-in for the Unity player's run time: the objects of the scene, Unity's messages, the frame loop,
// coroutines, Invoke and scene loading. It is not part of Unity's API; the player (stubs/Player) drives it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static partial class Host
	{
		/// <summary>
		/// Every frame here advances the clock by exactly this length, whereas Unity's frame time
		/// follows how long each real frame took.
		/// </summary>
		public const float FrameTime = 1f / 30;
		/// <summary>The scene builders the player registers, by scene name.</summary>
		public static readonly Dictionary<string, Action> Builders = new Dictionary<string, Action> ();
		static readonly List<GameObject> objects = new List<GameObject> ();
		static readonly List<Coroutine> coroutines = new List<Coroutine> ();
		static readonly List<(MonoBehaviour mb, string method, float at, float rate)> invokes = new List<(MonoBehaviour, string, float, float)> ();
		static readonly List<(Object o, float at)> doomed = new List<(Object, float)> ();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo> ();
		static int building;
		static string pendingLevel;
		static AsyncOperation pendingOp;
		static int pendingFrames;
		static float fixedDebt;
		internal static string guiPressed;

		/// <summary>Forgets every object, coroutine and timer, and sets the clock back (a new start of the player).</summary>
		public static void Reset () {
			objects.Clear (); coroutines.Clear (); invokes.Clear (); doomed.Clear (); touching.Clear ();
			pendingLevel = null; guiPressed = null; fixedDebt = 0;
			Time.Reset (); Input.Reset ();
			Application.loadedLevelName = "";
		}

		internal static void Register (GameObject g) { if (!g.asset) objects.Add (g); }
		internal static IEnumerable<GameObject> Live () => objects.Where (g => !g.destroyed).ToList ();
		public static IEnumerable<GameObject> Objects => Live ();

		/// <summary>Makes an object that stands for a prefab: it is not in the scene and its scripts do not run.</summary>
		public static GameObject Prefab (string name) => new GameObject (name, true);

		internal static MethodInfo Method (Type t, string name) {
			if (methods.TryGetValue ((t, name), out MethodInfo m)) return m;
			for (Type x = t; x != null && m == null; x = x.BaseType)
				m = x.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.Where (mi => mi.Name == name && mi.GetParameters ().Length <= 1).OrderBy (mi => mi.GetParameters ().Length).FirstOrDefault ();
			return methods[(t, name)] = m;
		}

		/// <summary>Calls a message method as Unity does: its one parameter is optional, an IEnumerator result runs as a coroutine.</summary>
		internal static bool Call (MonoBehaviour mb, string name, object arg = null, bool passArg = false) {
			MethodInfo m = Method (mb.GetType (), name);
			if (m == null) return false;
			ParameterInfo[] ps = m.GetParameters ();
			object[] args = ps.Length == 0 ? null : new[] { passArg || arg != null ? arg : (ps[0].ParameterType.IsValueType ? Activator.CreateInstance (ps[0].ParameterType) : null) };
			try {
				if (m.Invoke (mb, args) is IEnumerator e) StartCoroutine (mb, e, null);
			} catch (TargetInvocationException ex) {
				Debug.LogError (ex.InnerException.GetType ().Name + ": " + ex.InnerException.Message + " in " + mb.GetType ().Name + "." + name
					+ "\n" + ex.InnerException.StackTrace?.Split ('\n').FirstOrDefault ()?.Trim ());
			} catch (ArgumentException) {
				Debug.LogError (mb.GetType ().Name + "." + name + " takes a " + ps[0].ParameterType.Name + ", not " + (arg?.GetType ().Name ?? "null"));
			}
			return true;
		}

		static bool Live (MonoBehaviour mb) => !mb.destroyed && mb.gameObject.activeInHierarchy && !mb.gameObject.destroyed && !mb.gameObject.asset;

		static void Wake (MonoBehaviour mb) {
			if (building > 0 || !Live (mb)) return;
			if (!mb.awoken) { mb.awoken = true; Call (mb, "Awake"); }
			if (mb.enabled && Live (mb)) Call (mb, "OnEnable");
		}

		internal static void Added (Component c) {
			if (c is MonoBehaviour mb) Wake (mb);
		}

		internal static void ActivationChanged (GameObject g, bool was) {
			if (building > 0 || g.asset || was == g.activeInHierarchy) return;
			foreach (Transform t in g.transform.SelfAndDescendants ())
				foreach (MonoBehaviour mb in t.gameObject.components.OfType<MonoBehaviour> ().ToArray ()) {
					if (was) {
						if (mb.enabled && mb.awoken) Call (mb, "OnDisable");
						StopCoroutines (mb, c => true);
					} else if (t.gameObject.activeInHierarchy) Wake (mb);
				}
		}

		internal static void EnabledChanged (Behaviour b) {
			if (b is MonoBehaviour mb && building == 0 && Live (mb)) {
				if (!mb.enabled) { if (mb.awoken) Call (mb, "OnDisable"); } else Wake (mb);
			}
		}

		/// <summary>Builds a scene: objects made inside are woken (Awake, OnEnable) when the build ends, as after a scene load.</summary>
		public static void Build (Action builder) {
			int from = objects.Count;
			building++;
			try { builder (); } finally { building--; }
			if (building == 0)
				foreach (GameObject g in objects.Skip (from).ToList ())
					foreach (MonoBehaviour mb in g.components.OfType<MonoBehaviour> ().ToArray ()) Wake (mb);
		}

		/// <summary>Loads a scene at once: what was not kept is destroyed and the scene's builder runs.</summary>
		public static void LoadScene (string name) {
			if (!Builders.TryGetValue (name, out Action b)) {
				Console.WriteLine ("[player] scene \"" + name + "\" has no builder yet; staying in \"" + Application.loadedLevelName + "\"");
				return;
			}
			foreach (GameObject g in Live ().Where (g => g.transform.parent == null && !g.kept)) DestroyNow (g);
			Console.WriteLine ("[player] scene \"" + name + "\" loaded");
			Application.loadedLevelName = name;
			Build (b);
			foreach (MonoBehaviour mb in Live ().SelectMany (g => g.components.OfType<MonoBehaviour> ()).ToArray ())
				if (mb.enabled && Live (mb)) Call (mb, "OnLevelWasLoaded", 0);
		}

		// A load ends with the frame that asked for it; one in the background takes a frame more.
		internal static AsyncOperation RequestLoad (string name, int frames = 0) {
			pendingLevel = name;
			pendingFrames = frames;
			return pendingOp = new AsyncOperation ();
		}

		static IEnumerable<MonoBehaviour> Running () =>
			Live ().SelectMany (g => g.components.OfType<MonoBehaviour> ()).Where (mb => mb.enabled && Live (mb)).ToList ();

		// A script shown during this frame gets its updates from the next one, after its Start.
		static void Send (string name) {
			foreach (MonoBehaviour mb in Running ())
				if (mb.enabled && Live (mb) && mb.started) Call (mb, name);
		}

		/// <summary>Runs one frame of 1/30 s.</summary>
		public static void Frame () {
			Time.Advance ();
			// Scripts made by a Start start in the same frame, before any Update.
			for (List<MonoBehaviour> fresh; (fresh = Running ().Where (mb => !mb.started).ToList ()).Count > 0; )
				foreach (MonoBehaviour mb in fresh)
					if (!mb.started && mb.enabled && Live (mb)) { mb.started = true; Call (mb, "Start"); }
			if (Time.timeScale > 0) {
				fixedDebt += Time.deltaTime;
				while (fixedDebt >= Time.fixedDeltaTime - 1e-6f) {
					fixedDebt -= Time.fixedDeltaTime;
					Send ("FixedUpdate");
					StepPhysics ();
					Resume (c => c.routine.Current is WaitForFixedUpdate);
				}
			}
			Send ("Update");
			foreach (Animation a in Live ().Where (g => g.activeInHierarchy).SelectMany (g => g.components.OfType<Animation> ()).Where (a => a.enabled).ToList ()) a.Tick ();
			foreach (var i in invokes.Where (i => i.at <= Time.time + 1e-5f).ToList ()) {
				invokes.Remove (i);
				if (i.mb.destroyed) continue;
				if (i.rate >= 0) invokes.Add ((i.mb, i.method, i.at + Math.Max (i.rate, FrameTime), i.rate));
				Call (i.mb, i.method);
			}
			Resume (Ready);
			Send ("LateUpdate");
			// OnGUI is sent once per frame here, unlike Unity, which calls it at least for layout
			// and for repaint each frame and again for each input event.
			Send ("OnGUI");
			guiPressed = null;
			Resume (c => c.routine.Current is WaitForEndOfFrame);
			foreach (var d in doomed.Where (d => d.at <= Time.time + 1e-5f).ToList ()) { doomed.Remove (d); DestroyNow (d.o); }
			objects.RemoveAll (g => g.destroyed);
			Input.EndFrame ();
			PlayerPrefs.Save ();
			if (pendingLevel != null && pendingFrames-- <= 0) {
				string name = pendingLevel; AsyncOperation op = pendingOp;
				pendingLevel = null;
				LoadScene (name);
				op.isDone = true;
			}
		}

		static partial void StepPhysics ();

		/// <summary>Runs frames for the given seconds (counted on the frame clock, so a paused game still runs its frames).</summary>
		public static void Run (float seconds) {
			for (int n = (int)Math.Round (seconds / FrameTime); n > 0; n--) Frame ();
		}

		/// <summary>Sends a message with no receiver check to every running script (OnApplicationPause, OnApplicationQuit).</summary>
		public static void Broadcast (string name, object arg) {
			foreach (MonoBehaviour mb in Running ()) Call (mb, name, arg, true);
		}

		// ---- coroutines and Invoke ----

		internal static Coroutine StartCoroutine (MonoBehaviour mb, IEnumerator routine, string method) {
			Coroutine c = new Coroutine { owner = mb, routine = routine, method = method };
			// A coroutine started on an inactive object is marked done without running and nothing
			// is logged, whereas Unity logs an error that the object is inactive.
			if (!Live (mb)) { c.done = true; return c; }
			coroutines.Add (c);
			Step (c);
			return c;
		}

		static void Step (Coroutine c) {
			bool more;
			try { more = c.routine.MoveNext (); }
			catch (Exception ex) {
				Debug.LogError (ex.GetType ().Name + ": " + ex.Message + " in coroutine of " + c.owner.GetType ().Name + "\n" + ex.StackTrace?.Split ('\n').FirstOrDefault ()?.Trim ());
				more = false;
			}
			if (!more) { c.done = true; coroutines.Remove (c); return; }
			c.until = c.routine.Current is WaitForSeconds w ? Time.time + w.seconds : float.NaN;
		}

		static bool Ready (Coroutine c) {
			switch (c.routine.Current) {
			case WaitForSeconds _: return Time.time + 1e-5f >= c.until;
			case WaitForEndOfFrame _: case WaitForFixedUpdate _: return false;
			case Coroutine other: return other.done;
			case AsyncOperation a: return a.isDone;
			case WWW www: return www.isDone;
			default: return true;
			}
		}

		static void Resume (Func<Coroutine, bool> ready) {
			foreach (Coroutine c in coroutines.ToList ())
				if (!c.done && ready (c)) Step (c);
		}

		internal static void StopCoroutines (MonoBehaviour mb, Func<Coroutine, bool> which) {
			foreach (Coroutine c in coroutines.Where (c => c.owner == (object)mb && which (c)).ToList ()) { c.done = true; coroutines.Remove (c); }
		}

		internal static void Invoke (MonoBehaviour mb, string method, float time, float rate) { invokes.Add ((mb, method, Time.time + time, rate)); }
		internal static void CancelInvoke (MonoBehaviour mb, string method) { invokes.RemoveAll (i => i.mb == (object)mb && (method == null || i.method == method)); }
		internal static bool IsInvoking (MonoBehaviour mb, string method) => invokes.Any (i => i.mb == (object)mb && i.method == method);

		// ---- creation and destruction ----

		internal static void Destroy (Object o, float t) { doomed.Add ((o, Time.time + t)); }

		internal static void DestroyNow (Object o) {
			if (o.destroyed) return;
			if (o is GameObject g) {
				foreach (Transform t in g.transform.SelfAndDescendants ().Reverse ()) {
					foreach (Component c in t.gameObject.components.ToArray ()) DestroyNow (c);
					t.gameObject.destroyed = true;
				}
				g.transform.parent?.children.Remove (g.transform);
			} else if (o is Component c) {
				if (c is MonoBehaviour mb) {
					if (mb.awoken && mb.enabled && Live (mb)) Call (mb, "OnDisable");
					if (mb.awoken) Call (mb, "OnDestroy");
					StopCoroutines (mb, x => true);
					CancelInvoke (mb, null);
				}
				c.destroyed = true;
				if (!(c is Transform)) c.gameObject.components.Remove (c);
			} else o.destroyed = true;
		}

		/// <summary>Instantiate: a deep copy of the object and its children, their components' fields copied and
		/// references inside the copied hierarchy pointed at the copies, as Unity does.</summary>
		internal static Object Clone (Object original, Vector3? pos, Quaternion? rot) {
			GameObject src = original as GameObject ?? (original as Component)?.gameObject;
			// An original that is neither a GameObject nor a component comes back as the same
			// object, unlike Unity's Instantiate, which returns a copy of any Object.
			if (src == null) return original;
			var map = new Dictionary<object, object> ();
			GameObject copy = CloneTree (src, null, map);
			foreach (Component c in map.Values.OfType<Component> ())
				for (Type t = c.GetType (); t != typeof (Component) && t != null; t = t.BaseType)
					foreach (FieldInfo f in t.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
						object v = f.GetValue (c);
						if (v is Object && map.TryGetValue (v, out object m)) f.SetValue (c, m);
						else if (v is Array a) {
							Array b = (Array)a.Clone ();
							for (int i = 0; i < b.Length; i++) if (b.GetValue (i) != null && map.TryGetValue (b.GetValue (i), out object mi)) b.SetValue (mi, i);
							f.SetValue (c, b);
						}
					}
			if (pos.HasValue) { copy.transform.position = pos.Value; copy.transform.rotation = rot.Value; }
			if (building == 0)
				foreach (Transform t in copy.transform.SelfAndDescendants ())
					foreach (MonoBehaviour mb in t.gameObject.components.OfType<MonoBehaviour> ().ToArray ()) Wake (mb);
			return original is Component oc ? (Object)map[oc] : copy;
		}

		static GameObject CloneTree (GameObject src, Transform parent, Dictionary<object, object> map) {
			GameObject g = new GameObject (parent == null ? src.name + "(Clone)" : src.name) { tag = src.tag, layer = src.layer };
			g.SetActive (src.activeSelf);
			map[src] = g;
			map[src.transform] = g.transform;
			g.transform.SetParent (parent, false);
			g.transform.localPosition = src.transform.localPosition;
			g.transform.localRotation = src.transform.localRotation;
			g.transform.localScale = src.transform.localScale;
			foreach (Component c in src.components.Where (c => !(c is Transform))) {
				Component k = c.Copy ();
				k.gameObject = g;
				if (k is MonoBehaviour mb) { mb.awoken = false; mb.started = false; }
				g.components.Add (k);
				map[c] = k;
			}
			foreach (Transform t in src.transform.children.ToList ()) CloneTree (t.gameObject, g.transform, map);
			return g;
		}
	}
}
