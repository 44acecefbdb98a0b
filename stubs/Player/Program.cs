// Stand-in for the Unity player: `dotnet run --project stubs/Player -- [SCENE]`, then one command a line on standard input.
using System;

static class Program
{
	static void Main (string[] args) {
		Console.OutputEncoding = System.Text.Encoding.UTF8;
		Commands.Start (args.Length > 0 ? args[0] : "Splash");
		string line;
		while ((line = Console.ReadLine ()) != null) Commands.Run (line);
		Commands.Quit ();
	}
}
