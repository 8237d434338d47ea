/*
 * Loads lifetime statistics into the Player at startup and shows them on a statistics form. Play
 * time is tracked in minutes: the stored total plus the time since the app last gained focus.
 * WhenUserExitSaveLoginTime writes that sum back to PlayerPrefs.
 */
using UnityEngine;
using System;

public class ComponentsStatistics : MonoBehaviour {

	private Player player;
	private DateTime currentLogInTime;
	
	public TMPro.TextMeshPro textAllClicksCount;
	public TMPro.TextMeshPro textAllLoginTimeCount;
	public TMPro.TextMeshPro textAllCoinsCount;
	public TMPro.TextMeshPro textAllDiamondsCount;
	public TMPro.TextMeshPro textBoxOpened;

	
	private void Awake() {
		player = GetComponent<Player>();
		// Get Statistics from device
		player.StatisticsAllClicksCount = PlayerPrefs.GetInt(MainPrefs.PREFS_STATISTICS_ALL_CLICKS_COUNT, 0);
		// Coin and diamond totals default to the starting balances, so a new player's statistics
		// include them.
		player.StatisticsAllCoinsCount = PlayerPrefs.GetInt(MainPrefs.PREFS_STATISTICS_ALL_COINS_COUNT, ComponentsMain.DEFAULT_COINS_VALUE);
		player.StatisticsAllDiamondsCount = PlayerPrefs.GetInt(MainPrefs.PREFS_STATISTICS_ALL_DIAMONDS_COUNT, ComponentsMain.DEFAULT_DIAMONDS_VALUE);
		player.StatisticsBoxOpenedCount = PlayerPrefs.GetInt(MainPrefs.PREFS_STATISTICS_BOX_OPENED_COUNT, 0);
	}
	
	private void OnApplicationFocus (bool focusStatus) {
		if (focusStatus == true) {
			// Each regain of focus restarts the session clock, so time spent unfocused is not
			// counted.
			currentLogInTime = DateTime.Now;
		}
	}
	
	public void UpdateFormGUI() {
		textAllClicksCount.text = "All Clicks: " + player.StatisticsAllClicksCount;
		
		UpdateLogInTimeGUI();
		
		textAllCoinsCount.text = "All Coins: " + player.StatisticsAllCoinsCount;
		textAllDiamondsCount.text = "All Diamonds: " + player.StatisticsAllDiamondsCount;
		textBoxOpened.text = "Box Opened: " + player.StatisticsBoxOpenedCount;
	}
	
	private void UpdateLogInTimeGUI() {
		float previousLogInTime = PlayerPrefs.GetFloat(MainPrefs.PREFS_STATISTICS_ALL_LOGIN_TIME_COUNT, 0);
		float result = previousLogInTime + CurrentUserLogInTime();
		// The total is rounded to whole minutes for display only, while the stored value keeps its
		// fraction.
		textAllLoginTimeCount.text = "Login Time: " + (int)Math.Round(result) + "m";
	}
	
	public float GetCurrentLogInTimeForLeaderboard() {
		float previousLogInTime = PlayerPrefs.GetFloat(MainPrefs.PREFS_STATISTICS_ALL_LOGIN_TIME_COUNT, 0);
		float result = previousLogInTime + CurrentUserLogInTime();
		return result;
	}
	
	private float CurrentUserLogInTime() {
		// Returns minutes since the last focus gain, so 90 seconds gives 1.5.
		return (float)DateTime.Now.Subtract (currentLogInTime).TotalMinutes;
	}
	
	public void WhenUserExitSaveLoginTime() {
		float previousLogInTime = PlayerPrefs.GetFloat(MainPrefs.PREFS_STATISTICS_ALL_LOGIN_TIME_COUNT, 0);
		// Adds the current session length to the stored total.
		PlayerPrefs.SetFloat (MainPrefs.PREFS_STATISTICS_ALL_LOGIN_TIME_COUNT, previousLogInTime + CurrentUserLogInTime());
	}
	
}
