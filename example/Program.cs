/*
 * Runs the game from the console. The player starts with its prefs file and 0.02 seconds pass;
 * then each input line is split into words and run as one Player command, and the resulting
 * changes are printed after every command. A failing command prints its message and the loop goes
 * on.
 */
using System;
using System.Globalization;
using System.IO;
using UnityEngine;

/// <summary>
/// The console: starts the game in ScenesMenu and reads commands until quit (see README.md).
/// PlayerPrefs are kept in playerprefs.prefs next to the program.
/// </summary>
public static class Program
{
	public static void Main()
	{
		Player.Start(Path.Combine(AppContext.BaseDirectory, "playerprefs.prefs"));
		Player.Wait(0.02f);
		Print();
		Console.WriteLine("> commands: load SCENE, tap NAME, press TYPE.METHOD [N], drag NAME X Y, wait SECONDS, show NAME, quit");
		string line;
		// The loop ends on quit, at end of input, or when the game itself requests a quit;
		// PlayerPrefs.Save below runs in all three cases.
		while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
		{
			string[] words = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0) continue;
			if (words[0] == "quit") break;
			try
			{
				Run(words);
			}
			catch (Exception e)
			{
				Console.WriteLine("! " + (e.InnerException ?? e).Message);
			}
			Print();
		}
		PlayerPrefs.Save();
	}

	static void Run(string[] w)
	{
		switch (w[0])
		{
			case "load": Player.Load(w[1]); break;
			case "tap": Player.Tap(w[1]); break;
			case "press":
				if (w.Length > 2) Player.Press(w[1], int.Parse(w[2])); else Player.Press(w[1]);
				break;
			case "drag": Player.Drag(w[1], Number(w[2]), Number(w[3])); break;
			case "wait": Player.Wait(Number(w[1])); break;
			case "show": Console.WriteLine(Player.Show(w[1])); break;
			default: Console.WriteLine("! unknown command " + w[0]); break;
		}
	}

	/// <summary>
	/// Uses the invariant culture, so "0.5" parses the same on any locale.
	/// </summary>
	static float Number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	static void Print()
	{
		foreach (string change in Player.Changes()) Console.WriteLine(change);
		if (Engine.QuitRequested) Console.WriteLine("the game quit");
	}
}
