// Stand-in for the Vungle video ad plug-in: after init an ad is available; playAd plays it and
// raises onAdEndedEvent in a later frame, never inside playAd.
using System;
using UnityEngine;

public static class Vungle {
	private static bool initialized;
	private static bool playing;

	/// <summary>A test's own call may take the ads away, to see the game's answer when none is there.</summary>
	public static bool NoFill;

	public static event Action onAdEndedEvent;

	static Vungle () {
		EngineHost.resets.Add (() => {
			initialized = false;
			playing = false;
			NoFill = false;
			onAdEndedEvent = null;
		});
	}

	public static void init (string androidAppId, string iosAppId, string windowsAppId) {
		initialized = true;
	}

	public static bool isAdvertAvailable () {
		return initialized && !playing && !NoFill;
	}

	public static void playAd (bool incentivized, string user, int orientation) {
		playing = true;
		Console.WriteLine ("Video ad playing");
		EngineHost.NextFrame (() => {
			playing = false;
			Console.WriteLine ("Video ad ended");
			onAdEndedEvent?.Invoke ();
		});
	}
}
