// The example host: reads typed commands, one a line, from the file named on the command line or
// from standard input, runs them on the game and prints what the game logs.
using System;
using System.IO;
using System.Linq;
using UnityEngine;

/// <summary>
/// Reads commands from the file named by the first argument, or from standard input, after
/// Host.Start has opened the menu. Main echoes each command and hands its words to Run, which
/// returns null on success or a message that Main prints after "? ". Bad numbers and missing words
/// are not checked one by one: the FormatException and IndexOutOfRangeException they raise are
/// caught in Main and reported instead.
/// </summary>
static class Program
{
	const string Help = "commands: load <scene> | press <button> | level <n> | hold <up|down|left|right|space>[+key...] <seconds> | stick <x> <y> <seconds> | drag <dx> <dy> | hit <tag> | wait <seconds> | show pages|texts|prefs|<name> | quit";

	static void Main(string[] args)
	{
		TextReader input = args.Length > 0 ? new StreamReader(args[0]) : Console.In;
		Host.Start();
		string line;
		while ((line = input.ReadLine()) != null)
		{
			line = line.Trim();
			// Blank lines and lines starting with # are skipped without an echo, so a script can
			// hold notes.
			if (line == "" || line.StartsWith("#")) continue;
			Console.WriteLine("> " + line);
			if (line == "quit") break;
			string problem;
			// RemoveEmptyEntries drops the empty words that repeated spaces would give, so "drag
			// 10   0" still yields three words.
			try { problem = Run(line.Split(' ', StringSplitOptions.RemoveEmptyEntries)); }
			catch (FormatException) { problem = "a number was expected"; }
			catch (IndexOutOfRangeException) { problem = "too few words"; }
			if (problem != null) Console.WriteLine("? " + problem);
		}
	}

	static string Run(string[] w)
	{
		// w[0] always exists, since the line is non-empty after Trim; an unknown first word
		// returns the help text, which Main prints as a problem.
		switch (w[0])
		{
			case "load":
				if (!Engine.HasScene(w[1])) return "no scene '" + w[1] + "'";
				Engine.LoadScene(w[1]);
				Host.Frame();
				return null;
			case "press": return Host.Press(w[1]);
			case "level": return Host.PressLevel(int.Parse(w[1]));
			case "hold":
				// "hold up+space 1" gives [UpArrow, Space]; one unknown name becomes KeyCode.None
				// and rejects the whole command before any key goes down.
				var keys = w[1].Split('+').Select(Key).ToArray();
				if (keys.Contains(KeyCode.None)) return "keys are up, down, left, right and space";
				Host.Hold(keys, float.Parse(w[2]));
				return null;
			case "stick": Host.Stick(float.Parse(w[1]), float.Parse(w[2]), float.Parse(w[3])); return null;
			case "drag": Host.Drag(float.Parse(w[1]), float.Parse(w[2])); return null;
			// Hit returns null when neither dino controller is present; GameObject's bool
			// conversion turns that into the message.
			case "hit": return Host.Hit(w[1]) ? null : "no player dino in this scene";
			case "wait": Host.Run(float.Parse(w[1])); return null;
			case "show":
				// The words pages, texts and prefs are checked first, so an object with one of
				// those names can't be shown this way.
				if (w[1] == "pages") Console.WriteLine(Host.Pages());
				else if (w[1] == "texts") Console.WriteLine(Host.Texts());
				else if (w[1] == "prefs") Console.WriteLine(Host.Prefs());
				else if (Host.Show(w[1]) is string state) Console.WriteLine(state);
				else return "show pages, texts, prefs or the name of an object; no object '" + w[1] + "'";
				return null;
			default: return Help;
		}
	}

	static KeyCode Key(string name) => name switch
	{
		"up" => KeyCode.UpArrow, "down" => KeyCode.DownArrow, "left" => KeyCode.LeftArrow,
		"right" => KeyCode.RightArrow, "space" => KeyCode.Space, _ => KeyCode.None,
	};
}
