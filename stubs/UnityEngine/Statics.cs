// Stand-in for the Unity engine (UnityEngine): Time, Random, Debug, Input, PlayerPrefs, Application
// and Screen, as the scripts use them on an Android device.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine {

	public static class Time {
		public static float deltaTime { get; internal set; }
	}

	public static class Random {
		private static System.Random random = new System.Random ();

		/// <summary>The int overload never returns max.</summary>
		public static int Range (int min, int max) {
			return max <= min ? min : random.Next (min, max);
		}

		/// <summary>The float overload may return max.</summary>
		public static float Range (float min, float max) {
			return min + (float)random.NextDouble () * (max - min);
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine (message);
		}

		public static void LogException (Exception exception) {
			Console.Error.WriteLine (exception);
		}
	}

	public static class Input {
		internal static bool mouseDown;
		internal static bool escapeDown;

		public static Vector3 mousePosition { get; private set; }

		public static int touchCount { get; private set; }

		/// <summary>Host side: a touch at the screen point with the given fingers, for the next frame.</summary>
		public static void SetTouch (Vector3 position, int fingers) {
			mouseDown = true;
			mousePosition = position;
			touchCount = fingers;
		}

		/// <summary>Host side: the Escape (back) key goes down in the next frame.</summary>
		public static void SetEscape () {
			escapeDown = true;
		}

		internal static void Clear () {
			mouseDown = false;
			escapeDown = false;
			touchCount = 0;
		}

		public static bool GetMouseButtonDown (int button) {
			return button == 0 && mouseDown;
		}

		public static bool GetKeyDown (KeyCode key) {
			return key == KeyCode.Escape && escapeDown;
		}
	}

	/// <summary>Kept in memory, written to a JSON file by Save and on quit. The file is the
	/// PLAYER_PREFS_FILE environment variable, or playerprefs.json in the working folder.</summary>
	public static class PlayerPrefs {
		private static Dictionary<string, JsonElement> values;
		private static string file;

		internal static void Load (string path) {
			file = path;
			values = new Dictionary<string, JsonElement> ();
			if (File.Exists (path)) {
				values = JsonSerializer.Deserialize<Dictionary<string, JsonElement>> (File.ReadAllText (path));
			}
		}

		private static Dictionary<string, JsonElement> Values {
			get {
				if (values == null) {
					Load (Environment.GetEnvironmentVariable ("PLAYER_PREFS_FILE") ?? "playerprefs.json");
				}
				return values;
			}
		}

		private static void Set (string key, object value) {
			Values [key] = JsonSerializer.SerializeToElement (value);
		}

		public static void SetInt (string key, int value) {
			Set (key, value);
		}

		public static void SetFloat (string key, float value) {
			Set (key, value);
		}

		public static void SetString (string key, string value) {
			Set (key, value);
		}

		public static int GetInt (string key, int defaultValue = 0) {
			return Values.TryGetValue (key, out JsonElement e) && e.ValueKind == JsonValueKind.Number && e.TryGetInt32 (out int v) ? v : defaultValue;
		}

		public static float GetFloat (string key, float defaultValue = 0) {
			return Values.TryGetValue (key, out JsonElement e) && e.ValueKind == JsonValueKind.Number ? e.GetSingle () : defaultValue;
		}

		public static string GetString (string key, string defaultValue = "") {
			return Values.TryGetValue (key, out JsonElement e) && e.ValueKind == JsonValueKind.String ? e.GetString () : defaultValue;
		}

		public static void Save () {
			File.WriteAllText (file ?? "playerprefs.json", JsonSerializer.Serialize (Values));
		}
	}

	public static class Application {
		public static RuntimePlatform platform {
			get { return RuntimePlatform.Android; }
		}

		public static void OpenURL (string url) {
			Console.WriteLine ("Opened URL: " + url);
		}

		/// <summary>Ends the host's loop after OnApplicationQuit.</summary>
		public static void Quit () {
			EngineHost.QuitRequested = true;
		}
	}

	public static class SleepTimeout {
		public const int NeverSleep = -1;
		public const int SystemSetting = -2;
	}

	public static class Screen {
		public static int sleepTimeout = SleepTimeout.SystemSetting;
	}
}
