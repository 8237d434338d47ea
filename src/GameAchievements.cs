/*
 * Signs the player into Google Play Games and sends achievements and leaderboard scores through
 * Unity's Social API. Awake calls Login, which makes Play Games the active social platform and
 * authenticates; on success the sign-in button texture is refreshed. The string constants are
 * leaderboard and achievement ids for callers to pass as id. Each report method first checks
 * Social.localUser.authenticated and only logs when the player is not signed in. Results arrive
 * asynchronously in callbacks that log success or failure.
 */
using UnityEngine;
using System;

public class GameAchievements : MonoBehaviour {
	
	// Leaderboards
	public static readonly string LEADERBOARD_ALL_CLICKS = "com.torrabex.hacker.allclicks";
	public static readonly string LEADERBOARD_ALL_LOGIN_TIME = "com.torrabex.hacker.logintime";
	public static readonly string LEADERBOARD_ALL_COINS = "com.torrabex.hacker.allcoins";
	public static readonly string LEADERBOARD_ALL_DIAMONDS = "com.torrabex.hacker.alldiamonds";
	public static readonly string LEADERBOARD_BOX_OPENED = "com.torrabex.hacker.boxopened";
	public static readonly string LEADERBOARD_MISSION_90 = "com.torrabex.hacker.mission.90";
	public static readonly string LEADERBOARD_MISSION_140 = "com.torrabex.hacker.mission.140";
	public static readonly string LEADERBOARD_START_OVER = "com.torrabex.hacker.startover";
	// achievements
	public static readonly string ACHIEVEMENT_MISSION_01 = "com.torrabex.hacker.ach.mission.01";
	public static readonly string ACHIEVEMENT_MISSION_02 = "com.torrabex.hacker.ach.mission.02";
	public static readonly string ACHIEVEMENT_MISSION_05 = "com.torrabex.hacker.ach.mission.05";
	public static readonly string ACHIEVEMENT_MISSION_10 = "com.torrabex.hacker.ach.mission.10";
	public static readonly string ACHIEVEMENT_MISSION_15 = "com.torrabex.hacker.ach.mission.15";
	public static readonly string ACHIEVEMENT_MISSION_25 = "com.torrabex.hacker.ach.mission.25";
	public static readonly string ACHIEVEMENT_MISSION_35 = "com.torrabex.hacker.ach.mission.35";
	public static readonly string ACHIEVEMENT_MISSION_45 = "com.torrabex.hacker.ach.mission.45";
	public static readonly string ACHIEVEMENT_MISSION_55 = "com.torrabex.hacker.ach.mission.55";
	public static readonly string ACHIEVEMENT_MISSION_65 = "com.torrabex.hacker.ach.mission.65";
	public static readonly string ACHIEVEMENT_MISSION_75 = "com.torrabex.hacker.ach.mission.75";
	public static readonly string ACHIEVEMENT_MISSION_85 = "com.torrabex.hacker.ach.mission.85";
	public static readonly string ACHIEVEMENT_MISSION_95 = "com.torrabex.hacker.ach.mission.95";
	public static readonly string ACHIEVEMENT_MISSION_100 = "com.torrabex.hacker.ach.mission.100";
	public static readonly string ACHIEVEMENT_MISSION_110 = "com.torrabex.hacker.ach.mission.110";
	public static readonly string ACHIEVEMENT_MISSION_120 = "com.torrabex.hacker.ach.mission.120";
	public static readonly string ACHIEVEMENT_MISSION_130 = "com.torrabex.hacker.ach.mission.130";
	public static readonly string ACHIEVEMENT_MISSION_140 = "com.torrabex.hacker.ach.mission.140";
	public static readonly string ACHIEVEMENT_MISSION_150 = "com.torrabex.hacker.ach.mission.150";

	public GameObject listItemGooglePlay;
	public Renderer rendererGooglePlay;
	public Texture2D textureGooglePlayLogin;
	public Texture2D textureGooglePlayLogout;

	void Awake () {
		Login();
	}

	// Login to GooglePlay Games
	public void Login () {
		
		// Enables debug logging.
		GooglePlayGames.PlayGamesPlatform.DebugLogEnabled = true;
		// Registers a global platform.
		GooglePlayGames.PlayGamesPlatform.Activate();
		// Authenticates the user (signs them in)
		Social.localUser.Authenticate((bool success) => {
			// On failure the button texture is not touched, so it keeps whatever
			// UpdateGooglePlayButton last set.
			if (success) {
				Debug.Log("==iOS GC authenticate OK");
				UpdateGooglePlayButton();
			}
			else {
				Debug.Log("==iOS GC authenticate Failed");
			}
		});
		
	}

	/// <summary>
	/// A signed-in player sees the logout texture and a signed-out one the login texture, so the
	/// button shows what a click through LoginOrSignOut will do.
	/// </summary>
	public void UpdateGooglePlayButton () {
		bool isAuthenticated = Social.localUser.authenticated;
		if (isAuthenticated) {
			rendererGooglePlay.material.mainTexture = textureGooglePlayLogout;
		} else {
			rendererGooglePlay.material.mainTexture = textureGooglePlayLogin;
		}
	}
	
	/// <summary>
	/// Toggles sign-in. It either signs out through the Play Games instance and repaints the
	/// button, or runs the full Login flow, which repaints only on success.
	/// </summary>
	public void LoginOrSignOut () {
		bool isAuthenticated = Social.localUser.authenticated;
        if (isAuthenticated) {
            GooglePlayGames.PlayGamesPlatform.Instance.SignOut();
			UpdateGooglePlayButton();
        } else {
            Login ();
        }
	}
	
	// Achivement unlocked
	public void SetAchievement (string id) {
		// The completion banner flag is set before the authentication check, so it is set even
		// when nothing gets reported.
		UnityEngine.SocialPlatforms.GameCenter.GameCenterPlatform.ShowDefaultAchievementCompletionBanner(true);
		bool isAuthenticated = Social.localUser.authenticated;
		if (isAuthenticated) {
            // Report progress in terms of percent
            Social.ReportProgress(id, 100f, delegate(bool success) {
                if (success) {
                    Debug.Log("==iOS GC report score OK: " + id + "\n");
                } else {
                    Debug.Log("==iOS GC report score Failed: " + id + "\n");
                }
            });
        } else {
            Debug.Log("==iOS GC can't report achievement, not authenticated\n");
        }
	}
	
	// Unlocked every earn
	public void ReportScoreAndShowLeaderboard (int score, string id) {
		bool isAuthenticated = Social.localUser.authenticated;
        if (isAuthenticated) {
            // The leaderboard UI opens only inside the callback after the score is accepted; a
            // failed report just logs.
            Social.ReportScore(score, id, delegate(bool success) {
                if (success) {
                    Debug.Log("==iOS GC report score OK: " + id + "\n");
                    GooglePlayGames.PlayGamesPlatform.Instance.ShowLeaderboardUI(id);
                } else {
                    Debug.Log("==iOS GC report score Failed: " + id + "\n");
                }
            });
        } else {
            Debug.Log("==iOS GC can't report score, not authenticated\n");
        }
	}
	
	// Unlocked every earn
	public void ReportScore (int score, string id) {
		// Same report as ReportScoreAndShowLeaderboard, without opening any UI.
		bool isAuthenticated = Social.localUser.authenticated;
        if (isAuthenticated) {
            Social.ReportScore(score, id, delegate(bool success) {
                if (success) {
                    Debug.Log("==iOS GC report score OK: " + id + "\n");
                } else {
                    Debug.Log("==iOS GC report score Failed: " + id + "\n");
                }
            });
        } else {
            Debug.Log("==iOS GC can't report score, not authenticated\n");
        }
	}
	
	// Leaderboard
	public void ShowLeaderboard (string id) {
		// Shows the all-time leaderboard through the Game Center platform class, not the Play
		// Games instance used in ReportScoreAndShowLeaderboard.
		UnityEngine.SocialPlatforms.GameCenter.GameCenterPlatform.ShowLeaderboardUI(id, UnityEngine.SocialPlatforms.TimeScope.AllTime);
	}

	// Achievements
	public void ShowAchievements () {
		// Goes through whichever platform is currently active in Social, which Login sets to Play
		// Games.
		UnityEngine.Social.ShowAchievementsUI();
	}
	
}
