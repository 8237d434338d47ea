// Stand-in for the games service behind Unity's Social API (UnityEngine.Social,
// UnityEngine.SocialPlatforms and its GameCenter platform): Authenticate signs a local user in,
// ReportScore and ReportProgress keep the best score and the progress per id and answer true,
// and the UI calls print what they would show.
using System;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms {

	public enum TimeScope {
		Today,
		Week,
		AllTime
	}

	public interface ILocalUser {
		bool authenticated { get; }

		void Authenticate (Action<bool> callback);
	}

	internal class LocalUser : ILocalUser {
		public bool authenticated { get; internal set; }

		public void Authenticate (Action<bool> callback) {
			authenticated = true;
			Console.WriteLine ("Games service: signed in");
			callback (true);
		}
	}
}

namespace UnityEngine.SocialPlatforms.GameCenter {

	public static class GameCenterPlatform {
		public static void ShowDefaultAchievementCompletionBanner (bool value) {
		}

		public static void ShowLeaderboardUI (string leaderboardID, TimeScope timeScope) {
			Social.PrintLeaderboard (leaderboardID);
		}
	}
}

namespace UnityEngine {

	public static class Social {
		private static LocalUser user = new LocalUser ();
		/// <summary>The best score reported per leaderboard id.</summary>
		public static readonly Dictionary<string, long> scores = new Dictionary<string, long> ();
		/// <summary>The progress reported per achievement id.</summary>
		public static readonly Dictionary<string, double> progress = new Dictionary<string, double> ();

		static Social () {
			EngineHost.resets.Add (() => {
				user = new LocalUser ();
				scores.Clear ();
				progress.Clear ();
			});
		}

		public static ILocalUser localUser {
			get { return user; }
		}

		internal static void SignOut () {
			user.authenticated = false;
			Console.WriteLine ("Games service: signed out");
		}

		public static void ReportScore (long score, string board, Action<bool> callback) {
			if (!scores.TryGetValue (board, out long best) || score > best) {
				scores [board] = score;
			}
			callback (true);
		}

		public static void ReportProgress (string achievementID, double progressValue, Action<bool> callback) {
			progress [achievementID] = progressValue;
			callback (true);
		}

		public static void ShowAchievementsUI () {
			Console.WriteLine ("Achievements:");
			foreach (KeyValuePair<string, double> p in progress) {
				Console.WriteLine ("  " + p.Key + " " + p.Value + "%");
			}
		}

		internal static void PrintLeaderboard (string board) {
			scores.TryGetValue (board, out long best);
			Console.WriteLine ("Leaderboard " + board + ": " + best);
		}
	}
}
