// Stand-in for the Google Play Games plug-in (GooglePlayGames): the platform the game activates;
// it shares the local games service of the Social stand-in.
using UnityEngine;

namespace GooglePlayGames {

	public class PlayGamesPlatform {
		public static bool DebugLogEnabled;

		public static PlayGamesPlatform Instance { get; } = new PlayGamesPlatform ();

		public static PlayGamesPlatform Activate () {
			return Instance;
		}

		public void SignOut () {
			Social.SignOut ();
		}

		public void ShowLeaderboardUI (string leaderboardId) {
			Social.PrintLeaderboard (leaderboardId);
		}
	}
}
