/*
 * Writes the player's counters, timer and statistics to PlayerPrefs when the app is paused or
 * before a scripted quit. PrepareForApplicationQuit hides all forms, shows the shutDown object,
 * saves, waits one second and then quits.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SaveGameProgress : MonoBehaviour 
{
	Main main;
	public GameObject shutDown;


	void Awake () 
	{
		// Main is found by the object name in MainPrefs.MAIN_CAMERA, so that object must exist
		// when Awake runs.
		main = GameObject.Find(MainPrefs.MAIN_CAMERA).GetComponent<Main>();
		shutDown.SetActive(false);
	}


	void SaveProgress()
	{
		PlayerPrefs.SetInt(MainPrefs.PREFS_COINS, main.GetPlayer().Coins);
		PlayerPrefs.SetInt(MainPrefs.PREFS_DIAMONDS, main.GetPlayer().Diamonds);
		PlayerPrefs.SetInt(MainPrefs.PREFS_SECONDS, main.GetMissionTimerGUI().GetSeconds());
		// ToString uses the current culture's default format, so the stored text varies with the
		// device's culture settings.
		PlayerPrefs.SetString(MainPrefs.PREFS_LAST_SAVED_DATE_TIME, DateTime.Now.ToString());
		main.GetMissionTimerGUI().SetPrefIfMissionStarted();

		PlayerPrefs.SetInt(MainPrefs.PREFS_HDD_PROGRESS, main.GetPlayer().HDD);
		PlayerPrefs.SetInt(MainPrefs.PREFS_ELECTRICITY_PROGRESS, main.GetPlayer().Electricity);
		PlayerPrefs.SetInt(MainPrefs.PREFS_DESK_COUNT, main.GetPlayer().Desks);
		PlayerPrefs.SetInt(MainPrefs.PREFS_SERVERS_COUNT, main.GetPlayer().Servers);
		PlayerPrefs.SetInt(MainPrefs.PREFS_SHELF_ENABLE, main.GetPlayer().Shelf);
		PlayerPrefs.SetInt(MainPrefs.PREFS_BOOKS_COUNT, main.GetPlayer().Books);
		PlayerPrefs.SetInt(MainPrefs.PREFS_LAMP_ENABLE, main.GetPlayer().Lamp);

		PlayerPrefs.SetInt(MainPrefs.PREFS_STATISTICS_ALL_CLICKS_COUNT, main.GetPlayer().StatisticsAllClicksCount);
		main.GetComponentsStatistics().WhenUserExitSaveLoginTime();
		PlayerPrefs.SetInt(MainPrefs.PREFS_STATISTICS_ALL_COINS_COUNT, main.GetPlayer().StatisticsAllCoinsCount);
		PlayerPrefs.SetInt(MainPrefs.PREFS_STATISTICS_ALL_DIAMONDS_COUNT, main.GetPlayer().StatisticsAllDiamondsCount);
		PlayerPrefs.SetInt(MainPrefs.PREFS_STATISTICS_BOX_OPENED_COUNT, main.GetPlayer().StatisticsBoxOpenedCount);

		// Writes all the values set above to disk in one step.
		PlayerPrefs.Save();
	}


	public void PrepareForApplicationQuit()
	{
		StartCoroutine(WaitSaveAndExit());
	}


	IEnumerator WaitSaveAndExit()
	{
		main.HideAllForms();
		shutDown.SetActive(true);
		SaveProgress();
		// The one-second wait leaves frames in which the shutDown object is shown before
		// Application.Quit.
		yield return new WaitForSeconds(1f);
		Application.Quit();			
	}


	void OnApplicationQuit()
	{
		main.GetVideoAd().DestroyOnAdEndedEvent();
	}


	// Progress is saved when the application is paused, which also happens when the Home button is pressed.
	void OnApplicationPause(bool pauseStatus)
	{
		// Only a pause (true) saves; resuming passes false and does nothing.
		if(pauseStatus) 
		{
			SaveProgress();
		}
	}
}
