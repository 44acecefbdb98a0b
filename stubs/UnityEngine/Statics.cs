// Stand-in for Unity's static services (Time, Input, PlayerPrefs, Application, Debug, Screen, GUI, Resources)
// and for WWW and TextAsset, written from what the game calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public static partial class Time
	{
		static float _timeScale = 1;
		public static float time { get; private set; }
		public static float deltaTime { get; private set; }
		public static float realtimeSinceStartup { get; private set; }
		public static float fixedDeltaTime { get; set; } = Host.FrameTime;
		public static int frameCount { get; private set; }
		public static float timeScale { get { return _timeScale; } set { _timeScale = Math.Max (0, value); } }
		internal static void Reset () { time = deltaTime = realtimeSinceStartup = 0; frameCount = 0; _timeScale = 1; }
		internal static void Advance () {
			frameCount++;
			realtimeSinceStartup += Host.FrameTime;
			deltaTime = Host.FrameTime * _timeScale;
			time += deltaTime;
		}
	}

	public enum KeyCode { None, Escape, Home, Menu, Space, Return, C }

	public static partial class Input
	{
		static int downFrames, heldFrames;
		static KeyCode keyDown;
		/// <summary>A screen tap: the button is down for one frame, then up.</summary>
		public static void Tap () { downFrames = 1; heldFrames = 1; }
		/// <summary>A key press: GetKeyDown is true for the key in the next frame.</summary>
		public static void Key (KeyCode key) { keyDown = key; }
		/// <summary>The device's tilt as its accelerometer reads it: x sideways (-1..1, right side down positive); level at a new start.</summary>
		public static Vector3 acceleration { get; private set; }
		public static void Tilt (float x) { acceleration = new Vector3 (x, 0, 0); }
		internal static void Reset () { downFrames = heldFrames = 0; keyDown = KeyCode.None; acceleration = Vector3.zero; }
		internal static void EndFrame () { keyDown = KeyCode.None; if (downFrames > 0) downFrames--; else if (heldFrames > 0) heldFrames--; }
		public static bool GetMouseButtonDown (int button) => button == 0 && downFrames > 0;
		public static bool GetMouseButton (int button) => button == 0 && heldFrames > 0;
		public static bool GetKeyDown (KeyCode key) => key != KeyCode.None && key == keyDown;
		public static Vector3 mousePosition => new Vector3 (Screen.width / 2, Screen.height / 2, 0);
	}

	public static partial class Screen
	{
		public static int width = 1280, height = 720;
	}

	/// <summary>Kept in a text file (setting PLAYERPREFS_FILE, default PlayerPrefs.txt) so values last from run to run.</summary>
	public static partial class PlayerPrefs
	{
		static string path;
		static Dictionary<string, object> values;
		static bool dirty;
		public static string FilePath {
			get { return path ?? Environment.GetEnvironmentVariable ("PLAYERPREFS_FILE") ?? "PlayerPrefs.txt"; }
			set { path = value; values = null; }
		}
		static Dictionary<string, object> Values {
			get {
				if (values != null) return values;
				values = new Dictionary<string, object> ();
				if (File.Exists (FilePath))
					foreach (string line in File.ReadAllLines (FilePath)) {
						string[] p = line.Split ('\t');
						if (p.Length < 3) continue;
						string v = Uri.UnescapeDataString (p[2]);
						values[Uri.UnescapeDataString (p[1])] = p[0] == "int" ? int.Parse (v) : p[0] == "float" ? float.Parse (v, System.Globalization.CultureInfo.InvariantCulture) : (object)v;
					}
				return values;
			}
		}
		static void Set (string key, object v) { Values[key] = v; dirty = true; }
		public static void SetInt (string key, int v) { Set (key, v); }
		public static void SetFloat (string key, float v) { Set (key, v); }
		public static void SetString (string key, string v) { Set (key, v ?? ""); }
		public static int GetInt (string key, int def = 0) => Values.TryGetValue (key, out object v) && v is int i ? i : def;
		public static float GetFloat (string key, float def = 0) => Values.TryGetValue (key, out object v) && v is float f ? f : def;
		public static string GetString (string key, string def = "") => Values.TryGetValue (key, out object v) && v is string s ? s : def;
		public static bool HasKey (string key) => Values.ContainsKey (key);
		public static void DeleteKey (string key) { dirty |= Values.Remove (key); }
		public static void DeleteAll () { Values.Clear (); dirty = true; }
		/// <summary>Writes the file; the player also writes it after each frame that changed a value.</summary>
		public static void Save () {
			if (!dirty) return;
			dirty = false;
			File.WriteAllLines (FilePath, Values.Select (kv => (kv.Value is int ? "int" : kv.Value is float ? "float" : "string") + "\t"
				+ Uri.EscapeDataString (kv.Key) + "\t" + Uri.EscapeDataString (Convert.ToString (kv.Value, System.Globalization.CultureInfo.InvariantCulture))));
		}
		/// <summary>Every saved value, for the player's prefs command.</summary>
		public static IEnumerable<KeyValuePair<string, object>> All => Values.OrderBy (kv => kv.Key, StringComparer.Ordinal);
	}

	public static partial class Application
	{
		public static string loadedLevelName { get; internal set; } = "";
		public static void LoadLevel (string name) { Host.RequestLoad (name); }
		public static AsyncOperation LoadLevelAsync (string name) => Host.RequestLoad (name, 1);
		public static void OpenURL (string url) { Console.WriteLine ("Application.OpenURL " + url); }
		public static void Quit () { Console.WriteLine ("Application.Quit"); }
	}

	public static partial class Debug
	{
		public static void Log (object message) { Console.WriteLine (message); }
		public static void LogWarning (object message) { Console.WriteLine ("Warning: " + message); }
		public static void LogError (object message) { Console.WriteLine ("Error: " + message); }
	}

	public static partial class GUI
	{
		/// <summary>True in the OnGUI pass after the player's <c>gui TEXT</c> command named this caption.</summary>
		public static bool Button (Rect r, string text) {
			if (Host.guiPressed != text) return false;
			Host.guiPressed = null;
			return true;
		}
	}

	public static partial class Host
	{
		/// <summary>The OnGUI button with this caption answers true in the next OnGUI pass.</summary>
		public static void PressGui (string text) { guiPressed = text; }
	}

	public partial class TextAsset : Object
	{
		public string text = "";
	}

	public static partial class Resources
	{
		/// <summary>TextAssets are read from the Resources folder beside the game; anything else is a blank placeholder.</summary>
		public static Object Load (string path, Type type) {
			if (type == typeof (TextAsset)) {
				string dir = Path.Combine (AppContext.BaseDirectory, "Resources", Path.GetDirectoryName (path) ?? "");
				string file = Directory.Exists (dir) ? Directory.GetFiles (dir, Path.GetFileName (path) + ".*").FirstOrDefault () : null;
				return file == null ? null : new TextAsset { name = Path.GetFileName (path), text = File.ReadAllText (file) };
			}
			if (type == typeof (GameObject)) return Host.Prefab (path);
			Object o = (Object)Activator.CreateInstance (type);
			o.name = path;
			return o;
		}
		public static Object Load (string path) => Load (path, typeof (Object));
	}

	/// <summary>A real HTTP GET. The frame that asks whether it is done waits for the answer, so runs are repeatable.</summary>
	public partial class WWW
	{
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds (10) };
		readonly Task<string> task;
		string _error;
		public WWW (string url) {
			this.url = url;
			task = Task.Run (async () => {
				using (HttpResponseMessage r = await client.GetAsync (url)) {
					string body = await r.Content.ReadAsStringAsync ();
					if (!r.IsSuccessStatusCode) _error = (int)r.StatusCode + " " + r.ReasonPhrase;
					return body;
				}
			});
		}
		public string url { get; }
		public bool isDone { get { try { task.Wait (); } catch (AggregateException) { } return true; } }
		public string error => isDone && task.IsFaulted ? task.Exception.InnerException.Message : _error;
		public string text => isDone && !task.IsFaulted ? task.Result : "";
		public static string EscapeURL (string s) => WebUtility.UrlEncode (s);
		public static string UnEscapeURL (string s) => WebUtility.UrlDecode (s);
	}
}
