/*
 * Runs the timed mission for the current level and shows its countdown, percentage bar, level
 * number and skip cost. When the app loses focus, it saves the remaining seconds, the time and
 * whether a mission was running. When focus returns, it reloads these, subtracts the time spent
 * away, and either resumes or completes the mission. Start, Stop and Complete switch the running
 * flag, the hacker collider and the visible character. Update counts down one second at a time
 * while the flag is set.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class MissionTimerGUI : MonoBehaviour {
	
	private Main main;
	private Player player;

	public TextMeshPro textTimer;
	public TextMeshPro textPercentLevel;
	public TextMeshPro textLevel;

	public Slider progressBarLevel;
	public TextMeshPro textSkipDiamonds;

	public GameObject hackerColliderObject;
	public GameObject policeman;
	public GameObject waitress;

	private float timer;
	private bool isStarted;
	public int seconds;
	private int skipDiamonds;

	private DateTime now;
	
	void OnApplicationFocus (bool focusStatus) {
		
		if (focusStatus) {

			main = GameObject.Find(MainPrefs.MAIN_CAMERA).GetComponent<Main>();
			player = GameObject.Find(MainPrefs.MAIN_CAMERA).GetComponent<Player>();

			// The level is reloaded before any lookup, because the mission-time index and the
			// character lookup both depend on it.
			player.Level = PlayerPrefs.GetInt (MainPrefs.PREFS_LEVEL, 0);

			now = DateTime.Now;

			seconds = PlayerPrefs.GetInt (MainPrefs.PREFS_SECONDS, 0);
			// If no time was saved, the default is now, so the elapsed time is zero.
			string lastSavedDateTime = PlayerPrefs.GetString(MainPrefs.PREFS_LAST_SAVED_DATE_TIME, now.ToString());
			DateTime lastSavedDateTimeDate = DateTime.Parse(lastSavedDateTime);
			TimeSpan elapsed = now.Subtract(lastSavedDateTimeDate);
			double totalSeconds = elapsed.TotalSeconds;

			int index = player.Level - 1;
			if (index < 0) {
				index = 0;
			}

			// Percentage done before the time away. With a mission length of 1000 and 600 seconds
			// left, this is 100 - round(60) = 40.
			int percents = 100 - (int)Math.Round((100 * seconds) / (double)MissionsTime.MISSION_SECONDS[index]);

			if (seconds > 0) {
				if (player.Books > 1) {
					// Time away is multiplied by Books. For example, 100 seconds with 3 books
					// counts as 300.
					totalSeconds *= player.Books;
				}
	
				if (!main.IsFormOpened()) {
					main.ShowForm(Main.FORM_AWAY);
					main.GetComponentsAway().UpdateFormGUI(totalSeconds);
				}
				
				// The elapsed time is truncated to whole seconds. A negative result means the
				// mission ran out while the app was away.
				seconds -= (int)totalSeconds;

				if (seconds < 0) {
					seconds = 0;
					CompleteMission();
				} else {
					ResumeMission();
				}

				// Percentage after the time away. Continuing the example, 300 seconds left gives
				// 70, so the loop below fires the progress callback 30 times, once per percent
				// gained.
				int percentsOld = 100 - (int)Math.Round((100 * seconds) / (double)MissionsTime.MISSION_SECONDS[index]);

				for (int i = percentsOld - percents; i > 0; i--) {
					main.GetProgressLevelValue().OnProgressLevelValueChanged();
				}
				
			} else {
				// With no seconds left, the saved flag decides the outcome: a mission that was
				// still running when the app lost focus is completed; otherwise it counts as
				// stopped.
				int isMissionStarted = PlayerPrefs.GetInt (MainPrefs.PREFS_IS_MISSION_STARTED, 0);
				if (isMissionStarted == 0) {
					StopMission();
				} else {
					CompleteMission();
				}
			}
		} else {
			PlayerPrefs.SetInt (MainPrefs.PREFS_SECONDS, seconds);
			PlayerPrefs.SetString (MainPrefs.PREFS_LAST_SAVED_DATE_TIME, DateTime.Now.ToString());
			
			SetPrefIfMissionStarted();
			
			PlayerPrefs.Save ();
		}
	}
	
	public void UpdateLevelGUI() {
		textLevel.text = MakeZeroBeforNumber(player.Level);
	}

	private void UpdateLevelTextAndSavePref() {
		// The duration is read before the increment. The new level L+1 therefore uses table index
		// L, which is the Level - 1 index used by the progress and focus code.
		seconds = MissionsTime.MISSION_SECONDS[player.Level];
		player.Level++;

		textLevel.text = MakeZeroBeforNumber(player.Level);
		PlayerPrefs.SetInt(MainPrefs.PREFS_LEVEL, player.Level);
		PlayerPrefs.Save ();
	}

	public int GetSeconds() {
		return seconds;
	}
	
	private void HideAllCharacters() {
		policeman.SetActive(false);
		waitress.SetActive(false);
	}
	
	/// <summary>
	/// Shows or hides the character for the current level, and sets the other character to the
	/// opposite state. A level equal to the table length falls back to the policeman, which also
	/// keeps the index in range. If a mission is running, both are hidden at the end, so the calls
	/// with false made after isStarted is set hide everything.
	/// </summary>
	private void ShowCharacter(bool active) {
		
		bool activeNOT = !active;
		
		if (player.Level == MissionCharacter.MISSION_CHARACTER.Length) {
			policeman.SetActive(active);
			waitress.SetActive(activeNOT);
			return;
		}
		
		int level = MissionCharacter.MISSION_CHARACTER[player.Level];
		
		if (level == MissionCharacter.POLICEMAN) {
			policeman.SetActive(active);
			waitress.SetActive(activeNOT);
		} 
		
		if (level == MissionCharacter.WAITRESS) {
			waitress.SetActive(active);
			policeman.SetActive(activeNOT);
		}
		
		if (isStarted) {
			HideAllCharacters();
		}
	}

	public void StartMission () {

		ResetSkipMission();

		isStarted = true;
		hackerColliderObject.SetActive(true);
		ShowCharacter(false);
		// Called after ShowCharacter, so the character lookup above used the level before the
		// increment.
		UpdateLevelTextAndSavePref();
		UpdateProgressBarLevel(0);
		print ("StartMission");
	}

	public void ResumeMission () {
		isStarted = true;
		hackerColliderObject.SetActive(true);
		ShowCharacter(false);
		textLevel.text = MakeZeroBeforNumber(player.Level);
		print ("ResumeMission");
	}
	
	public void SetPrefIfMissionStarted() {
		if (isStarted) {
			PlayerPrefs.SetInt(MainPrefs.PREFS_IS_MISSION_STARTED, 1);
		} else {
			PlayerPrefs.SetInt(MainPrefs.PREFS_IS_MISSION_STARTED, 0);
		}
	}
	
	public void PauseMission() {
		isStarted = false;
	}

	public void PlayMission() {
		isStarted = true;
	}

	public void StopMission () {
		ResetSkipMission();
		isStarted = false;
		hackerColliderObject.SetActive(false);
		ShowCharacter(true);
		textLevel.text = MakeZeroBeforNumber(player.Level);
		print ("StopMission");
	}
	
	/// <summary>
	/// StopMission shows the character. ResetTimer then clears seconds and the running flag, so the
	/// bar is forced to 100 before the completion form opens.
	/// </summary>
	public void CompleteMission () {
		StopMission();
		ResetTimer();
		UpdateProgressBarLevel(100);
		main.ShowForm(Main.FORM_MISSION_COMPLETE);
		ResetSkipMission();
		print ("CompleteMission");
	}

	public void UpdateProgressBarLevel(int value) {
		progressBarLevel.value = value;
		textPercentLevel.text = value + "%";
	}
	
	private void ResetSkipMission() {
		textSkipDiamonds.text = "0";
		skipDiamonds = 0;
	}

	private void ResetTimer() {
		timer = 0;
		seconds = 0;
		isStarted = false;
		textTimer.text = "00:00:00";
	}

	public void DecreaseSeconds(int value) {
		seconds -= value;
		if (seconds < 0) {
			seconds = 0;
		}
	}

	public int GetSkipDiamondsValue() {
		return skipDiamonds;
	}
	
	/// <summary>
	/// The table index is Level - 1, matching the duration chosen in UpdateLevelTextAndSavePref. A
	/// negative percentage also sets seconds to zero.
	/// </summary>
	private void ProgressBarLevelAlgorithm() {
		
		int index = player.Level - 1;

		int percents = 100 - (int)Math.Round((100 * seconds) / (double)MissionsTime.MISSION_SECONDS[index]);

		if (percents < 0) {
			percents = 0;
			seconds = 0;
		}
		
		UpdateProgressBarLevel(percents);
	}
	
	void Update () {

		if (isStarted) {
			
			// Frame time builds up in the timer until it passes one second. Each time it does, one
			// second is taken off. Once none are left, the mission is completed.
			timer += Time.deltaTime;
			if (timer > 1) {
				if (seconds <= 0) {
					CompleteMission();
				} else {
					timer = 0;
					DecreaseSeconds(1);
					ProgressBarLevelAlgorithm();
				}
			}

			// Integer division, so the cost is one per full 560 seconds. For example, 1200 seconds
			// gives 2.
			skipDiamonds = seconds / 560;
			if (skipDiamonds < 0) {
				skipDiamonds = 0;
			}
			textSkipDiamonds.text = skipDiamonds + "";

			// Shown as hours:minutes:seconds, so 3725 seconds displays as 01:02:05.
			textTimer.text = TimeSpan.FromSeconds(seconds).ToString();
		}
	}
	
	/// <summary>
	/// Pads single digits with a leading zero, so 7 becomes "07" and 12 stays "12".
	/// </summary>
	public static string MakeZeroBeforNumber(int number) {
		if (number < 10) {
			return ("0" + number);
		} else {
			return number.ToString();
		}
	}
}
