using System;
using System.IO;
using UnityEngine;

/// <summary>
/// Starts the game as example/ does, with a PlayerPrefs file of its own, and the GameBackend
/// stand-in on a free port as the http_proxy for every test.
/// </summary>
public static class TestGame
{
	private static readonly string dir = Path.Combine (Path.GetTempPath (), "hacker-tests-" + Environment.ProcessId);
	public static StringWriter Output;

	static TestGame ()
	{
		Directory.CreateDirectory (dir);
		int port = GameBackend.Start (0, Path.Combine (dir, "records.txt"));
		Environment.SetEnvironmentVariable ("http_proxy", "http://127.0.0.1:" + port);
	}

	public static string NewPrefs ()
	{
		return Path.Combine (dir, Guid.NewGuid () + ".json");
	}

	/// <summary>Starts the game on the given saved game; a new one by default.</summary>
	public static GameHost Start (string prefs = null)
	{
		Output = new StringWriter ();
		Console.SetOut (Output);
		return GameHost.Start (prefs ?? NewPrefs ());
	}

	/// <summary>Starts a saved game whose prefs the setup writes, past the first-start story.</summary>
	public static GameHost StartWith (Action setup, string prefs = null)
	{
		prefs = prefs ?? NewPrefs ();
		EngineHost.Reset (prefs);
		PlayerPrefs.SetInt (MainPrefs.PREFS_GAME_STORY_FIRST_TIME, 1);
		setup ();
		PlayerPrefs.Save ();
		return Start (prefs);
	}

	/// <summary>A new game with the first-start story closed.</summary>
	public static GameHost Play ()
	{
		GameHost game = Start ();
		game.Tap (MainPrefs.BUTTON_STORY_X_FIRST_TIME);
		return game;
	}

	/// <summary>A saved game in the middle of a mission with the given seconds left.</summary>
	public static GameHost InMission (int level, int seconds, Action setup = null)
	{
		return StartWith (() => {
			PlayerPrefs.SetInt (MainPrefs.PREFS_LEVEL, level);
			PlayerPrefs.SetInt (MainPrefs.PREFS_SECONDS, seconds);
			PlayerPrefs.SetInt (MainPrefs.PREFS_IS_MISSION_STARTED, 1);
			PlayerPrefs.SetString (MainPrefs.PREFS_LAST_SAVED_DATE_TIME, DateTime.Now.ToString ());
			setup?.Invoke ();
		});
	}

	/// <summary>Buys the 300 coins pack with the billing stand-in made to pay, by this test's own call.</summary>
	public static void BuyPaidCoins (GameHost game)
	{
		IAPC.Android.Core.IAPCross.InEditor = true;
		try {
			game.Tap (MainPrefs.BUTTON_COINS);
			game.Tap (MainPrefs.BUY_COINS_1_99);
		} finally {
			IAPC.Android.Core.IAPCross.InEditor = false;
		}
	}

	public static Player Player (this GameHost game)
	{
		return game.Scene.main.GetPlayer ();
	}

	public static bool Shown (string name)
	{
		return GameObject.Find (name) != null;
	}
}
