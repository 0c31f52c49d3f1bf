using System;
using UnityEngine;

/// <summary>
/// Plays the game from typed commands (see Commands): loads scene 0, then reads standard input one
/// line at a time, printing what the scripts log. A line logged again in a row is counted, not
/// repeated, as the engine console's collapse does.
/// </summary>
public static class Program {

	static string last;
	static int repeats;

	public static void Main () {
		Commands.Start();
		Host.log = Log;
		bool echo = Console.IsInputRedirected;
		string line;
		while ((line = Console.ReadLine()) != null) {
			if (echo)
				Console.WriteLine("> " + line);
			bool going = Commands.Run(line);
			Flush();
			if (!going)
				break;
		}
	}

	static void Log (string line) {
		if (line == last) {
			repeats++;
			return;
		}
		Flush();
		Console.WriteLine(line);
		last = line;
	}

	static void Flush () {
		if (repeats > 0)
			Console.WriteLine("  (" + repeats + " more times)");
		repeats = 0;
		last = null;
	}
}
