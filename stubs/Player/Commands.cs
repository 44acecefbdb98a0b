// Stand-in for the Unity player: the typed commands that stand for a person's taps, clicks and typing.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using UnityEngine;

public static class Commands
{
	/// <summary>A new start of the player: a clean run time, the builders registered, the first scene built.</summary>
	public static void Start (string scene) {
		Host.Reset ();
		Submits.Clear ();
		ResetStatics ();
		Scenes.Register ();
		Host.LoadScene (scene);
	}

	/// <summary>The game's statics back to their first values, as in a new process (tests start the player many times in one).</summary>
	static void ResetStatics () {
		foreach (Type t in typeof (SplashUIControl).Assembly.GetTypes ().Where (t => !t.ContainsGenericParameters)) {
			foreach (FieldInfo f in t.GetFields (BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Where (f => !f.IsLiteral && !f.IsInitOnly))
				f.SetValue (null, f.FieldType.IsValueType ? Activator.CreateInstance (f.FieldType) : null);
			if (t.TypeInitializer == null) continue;
			// Reflection will not run a type initializer twice; a call from emitted code does.
			DynamicMethod dm = new DynamicMethod ("cctor", null, Type.EmptyTypes, t.Module, true);
			ILGenerator il = dm.GetILGenerator ();
			il.Emit (OpCodes.Call, t.TypeInitializer);
			il.Emit (OpCodes.Ret);
			dm.Invoke (null, null);
		}
	}

	/// <summary>What Enter in an input sends, as the scene wires its onSubmit: the method and the object it goes to.</summary>
	public static readonly Dictionary<UIInput, (string method, GameObject to)> Submits = new Dictionary<UIInput, (string, GameObject)> ();

	/// <summary>Sends OnApplicationQuit and writes the PlayerPrefs, as Unity does when the game ends.</summary>
	public static void Quit () {
		Host.Broadcast ("OnApplicationQuit", null);
		PlayerPrefs.Save ();
	}

	public static string Path (GameObject g) => g.transform.parent == null ? g.name : Path (g.transform.parent.gameObject) + "/" + g.name;

	/// <summary>The object with this name or path ending, the active one first.</summary>
	public static GameObject Find (string name) =>
		Host.Objects.Where (g => g.name == name || Path (g).EndsWith ("/" + name)).OrderBy (g => g.activeInHierarchy ? 0 : 1).FirstOrDefault ();

	public static void Run (string line) {
		line = line.Trim ();
		if (line.Length == 0 || line.StartsWith ("#")) return;
		string[] w = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		string rest = line.Length > w[0].Length ? line.Substring (w[0].Length + 1) : "";
		GameObject target = w.Length > 1 ? Find (w[1]) : null;
		if ((w[0] == "click" || w[0] == "type" || w[0] == "submit" || w[0] == "move" || w[0] == "drag") && target == null) {
			Console.WriteLine ("[player] no object " + (w.Length > 1 ? w[1] : "named"));
			return;
		}
		switch (w[0]) {
		case "wait": Host.Run (float.Parse (w[1], CultureInfo.InvariantCulture)); break;
		case "tap": Input.Tap (); Host.Frame (); break;
		case "key":
			if (w.Length > 1 && Enum.TryParse (w[1], out KeyCode key) && Enum.IsDefined (key)) { Input.Key (key); Host.Frame (); }
			else Console.WriteLine ("[player] no key " + rest);
			break;
		case "gui": Host.PressGui (rest); Host.Frame (); break;
		case "pause": Host.Broadcast ("OnApplicationPause", true); break;
		case "resume": Host.Broadcast ("OnApplicationPause", false); break;
		case "tilt": Input.Tilt (Mathf.Clamp (F (w[1]), -1, 1)); break;	// the device held so until the next tilt
		case "click":
			GameObject button = w.Length > 3 ? Find (w[3]) ?? new GameObject (w[3]) : target;
			if (w.Length > 3 && !button.activeInHierarchy) { Console.WriteLine ("[player] " + w[3] + " is hidden: no click"); break; }
			target.SendMessage (w[2], button, SendMessageOptions.DontRequireReceiver);
			Host.Frame ();
			break;
		case "type":
			UIInput input = target.GetComponent<UIInput> ();
			if (input == null) Console.WriteLine ("[player] " + w[1] + " has no input");
			else input.value = rest.Length > w[1].Length ? rest.Substring (w[1].Length + 1) : "";
			break;
		case "submit":
			if (target.GetComponent<UIInput> () is UIInput field && Submits.TryGetValue (field, out var wire)) wire.to.SendMessage (wire.method, target, SendMessageOptions.DontRequireReceiver);
			Host.Frame ();
			break;
		case "drag":
			if (target.GetComponent<UIScrollBar> () is UIScrollBar bar) bar.scrollValue = Mathf.Clamp01 (F (w[2]));	// a drag stops at the bar's ends
			else Console.WriteLine ("[player] " + w[1] + " has no scroll bar");
			Host.Frame ();
			break;
		case "move":
			target.transform.position = new Vector3 (F (w[2]), F (w[3]), F (w[4]));
			Host.Frame ();
			break;
		case "show": Show (); break;
		case "prefs":
			foreach (var kv in PlayerPrefs.All) Console.WriteLine (kv.Key + " = " + Convert.ToString (kv.Value, CultureInfo.InvariantCulture));
			break;
		default: Console.WriteLine ("[player] unknown command " + w[0]); break;
		}
	}

	static float F (string s) => float.Parse (s, CultureInfo.InvariantCulture);

	static void Show () {
		Console.WriteLine ("[screen] " + Application.loadedLevelName);
		foreach (GameObject g in Host.Objects.Where (g => g.activeInHierarchy).OrderBy (Path, StringComparer.Ordinal)) {
			string s = "  " + Path (g);
			UILabel l = g.GetComponent<UILabel> ();
			UISprite sp = g.GetComponent<UISprite> ();
			UIInput i = g.GetComponent<UIInput> ();
			if (l != null) s += " \"" + l.text.Replace ("\n", "\\n").Replace ("\r", "") + "\"";
			if (sp != null) s += " [" + sp.spriteName + "]";
			if (i != null) s += " <" + i.value + ">";
			Console.WriteLine (s);
		}
	}
}
