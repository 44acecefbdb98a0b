using System;
using System.IO;
using UnityEngine;

[assembly: Xunit.CollectionBehavior (DisableTestParallelization = true)]

/// <summary>Runs the player in the test's process: a scene by name, then typed commands; returns what it printed.</summary>
static class Play
{
	public static string Prefs = Path.GetTempFileName ();

	/// <summary>A first start of the player, with no saved PlayerPrefs.</summary>
	public static string Start (string scene, params string[] lines) {
		File.WriteAllText (Prefs, "");
		PlayerPrefs.FilePath = Prefs;
		return Capture (() => { Commands.Start (scene); foreach (string l in lines) Commands.Run (l); });
	}

	public static string Run (params string[] lines) => Capture (() => { foreach (string l in lines) Commands.Run (l); });

	public static string Quit () => Capture (Commands.Quit);

	static string Capture (Action a) {
		TextWriter old = Console.Out;
		StringWriter w = new StringWriter ();
		Console.SetOut (w);
		try { a (); } finally { Console.SetOut (old); }
		return w.ToString ();
	}
}
