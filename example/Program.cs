using System;
using TMPro;
using TMPro.Examples;
using UnityEngine;

/// <summary>
/// The start: builds the game's scene and reads a player's commands, one a line, from standard
/// input. PlayerPrefs go to the file PLAYER_PREFS_FILE names (playerprefs.json by default), so a
/// second start continues the saved game.
/// </summary>
public static class Program
{
	public static int Main (string[] args)
	{
		string prefs = Environment.GetEnvironmentVariable ("PLAYER_PREFS_FILE") ?? "playerprefs.json";
		if (args.Length > 0 && args [0] == "benchmark03") {
			Benchmark (prefs, args.Length > 1 ? int.Parse (args [1]) : 0);
			return 0;
		}
		GameHost host = GameHost.Start (prefs);
		string line;
		while (!host.Quitted && (line = Console.ReadLine ()) != null) {
			host.Execute (line);
		}
		host.Quit ();
		return 0;
	}

	/// <summary>Runs TMPro's Benchmark03 in a scene of its own for one frame and prints the labels it made.</summary>
	public static void Benchmark (string prefs, int spawnType)
	{
		EngineHost.Reset (prefs);
		Benchmark03 benchmark = new GameObject ("Benchmark03").AddComponent<Benchmark03> ();
		benchmark.SpawnType = spawnType;
		benchmark.TheFont = new Font { name = "Placeholder" };
		EngineHost.LoadScene ();
		EngineHost.Step (GameHost.FRAME);
		foreach (GameObject go in EngineHost.AllObjects ()) {
			TextMeshPro tmp = go.GetComponent<TextMeshPro> ();
			TextMesh mesh = go.GetComponent<TextMesh> ();
			if (tmp != null) {
				Console.WriteLine ("TextMeshPro: " + tmp.text + " size " + tmp.fontSize);
			} else if (mesh != null) {
				Console.WriteLine ("TextMesh: " + mesh.text + " size " + mesh.fontSize + " font " + mesh.font.name);
			}
		}
	}
}
