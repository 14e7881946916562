// The example: loads the range and plays it from typed lines, "FRAMES INPUT...", as the engine would from a player.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;

static class Program
{
	/// <summary>
	/// Typed words mapped to the engine's key names: "shift" holds "left shift", "fire" and "aim"
	/// hold mouse buttons 0 and 1. A word not listed is tried as look=X,Y.
	/// </summary>
	static readonly Dictionary<string, string> Keys = new Dictionary<string, string>
	{
		["w"] = "w", ["a"] = "a", ["s"] = "s", ["d"] = "d", ["c"] = "c", ["r"] = "r", ["1"] = "1",
		["space"] = "space", ["shift"] = "left shift", ["fire"] = "mouse 0", ["aim"] = "mouse 1",
	};

	static void Main(string[] args)
	{
		// A path given as the first argument is read; without one the lines come from standard
		// input.
		var input = args.Length > 0 ? new StreamReader(args[0]) : Console.In;
		StandIn.Report = Console.Out;
		var scene = Scene.Load();
		string line;
		while ((line = input.ReadLine()) != null)
		{
			var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0 || words[0].StartsWith("#")) continue;
			// A line must start with a whole number, or it is reported and skipped. Zero or a
			// negative count plays no frame but still prints a status line.
			if (!int.TryParse(words[0], out var frames))
			{
				Console.Error.WriteLine("not a frame count: " + words[0]);
				continue;
			}
			var held = new List<string>();
			float lookX = 0, lookY = 0;
			foreach (var word in words[1..])
			{
				// For "look=0.5,-1.5" lookX is 0.5 and lookY -1.5 for every frame of the line; a
				// later look word replaces an earlier one.
				var look = word.StartsWith("look=") ? word[5..].Split(',') : new string[0];
				if (Keys.TryGetValue(word, out var key)) held.Add(key);
				else if (look.Length != 2 || !float.TryParse(look[0], NumberStyles.Float, CultureInfo.InvariantCulture, out lookX)
					|| !float.TryParse(look[1], NumberStyles.Float, CultureInfo.InvariantCulture, out lookY))
					Console.Error.WriteLine("unknown input, skipped: " + word);
			}
			scene.Play(frames, held, lookX, lookY);
			Console.WriteLine(scene.Status());
		}
	}
}
