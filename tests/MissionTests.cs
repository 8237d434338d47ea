/*
 * Plays the mission loop end to end and checks what the player sees and keeps. Each test builds
 * its game with Start, StartWith, Play or InMission, drives it with Tap, Type and Wait, and reads
 * the result from the screen text of Look, the Player component and PlayerPrefs. PlayerPrefs and
 * GameObject.Find are global, so every assertion reads the game that was started last. Tests that
 * pass one prefs path to two starts check what a quit or a pause writes to that file.
 */
using System;
using UnityEngine;
using Xunit;
using static TestGame;

public class MissionTests
{
	[Fact]
	public void FirstStartOpensTheStoryAndASecondStartLoadsTheSave ()
	{
		// One path serves both starts, so the second Start reads what the first game wrote when it
		// quit.
		string prefs = NewPrefs ();
		GameHost game = Start (prefs);
		string screen = game.Look ();
		// A fresh prefs file has no story flag set, so the first-start story form opens over the
		// starting balances checked below.
		Assert.Contains ("Forms: Form_Story", screen);
		Assert.Contains ("TM_Coins: 150", screen);
		Assert.Contains ("TM_Diamonds: 10", screen);
		Assert.Contains ("TM_HDD_Percent: 100%", screen);
		Assert.Contains ("TM_Electricity_Percent: 100%", screen);
		Assert.True (Shown ("Story_X_First_Time"));
		Assert.True (Shown ("Hand_Hint_Policeman"));
		Assert.True (Shown (MainPrefs.BUTTON_RATING));
		game.Tap ("Story_X_First_Time");
		game.Tap (MainPrefs.POLICEMAN);
		game.Tap (MainPrefs.BUTTON_NEW_MISSION_START);
		game.Quit ();

		// On the same prefs file the story flag and the started mission were saved, so the story
		// stays closed and the room collider, hidden before a mission starts, is back.
		game = Start (prefs);
		screen = game.Look ();
		Assert.DoesNotContain ("Form_Story", screen);
		Assert.Contains ("TM_Level: 01", screen);
		Assert.True (Shown (MainPrefs.ROOM_COLLIDER));
	}

	[Fact]
	public void TappingTheHackerPaysACoinOnThe40thTapAndSpeedsTheMission ()
	{
		GameHost game = Play ();
		// The room collider stays hidden until a mission starts, so the policeman and start taps
		// must come first.
		Assert.False (Shown (MainPrefs.ROOM_COLLIDER));
		game.Tap (MainPrefs.POLICEMAN);
		game.Tap (MainPrefs.BUTTON_NEW_MISSION_START);
		int seconds = game.Scene.main.GetMissionTimerGUI ().GetSeconds ();
		// 39 taps earn nothing yet: coins stay at the starting 150 while the hacking animation
		// flag is on.
		game.Tap (MainPrefs.ROOM_COLLIDER, 39);
		Assert.Equal (150, game.Player ().Coins);
		Assert.True (game.Scene.main.hackerAnimator.GetBool (MainPrefs.ANIMATION_HACKING));
		// The 40th tap pays one coin, 150 to 151, and the 40 taps together took at least 40
		// seconds off the timer.
		game.Tap (MainPrefs.ROOM_COLLIDER);
		Assert.Equal (151, game.Player ().Coins);
		Assert.Contains ("tap/s", game.Look ());
		Assert.True (game.Scene.main.GetMissionTimerGUI ().GetSeconds () <= seconds - 40);
		Assert.Equal (40, game.Player ().StatisticsAllClicksCount);
		// This call raises the click count by four, from 40 to 44.
		game.Tap (MainPrefs.ROOM_COLLIDER, 1, 3);
		Assert.Equal (44, game.Player ().StatisticsAllClicksCount);
		// After 1.5 seconds with no taps, the hacking animation flag is back to false.
		game.Wait (1.5f);
		Assert.False (game.Scene.main.hackerAnimator.GetBool (MainPrefs.ANIMATION_HACKING));
	}

	[Fact]
	public void MoreThan35TapsInASecondAskTheRobotQuestion ()
	{
		// With 3000 seconds left, the mission keeps running through the 140 taps below.
		GameHost game = InMission (1, 3000);
		// 70 taps in one call exceed 35 in a second and open the robot check.
		game.Tap (MainPrefs.ROOM_COLLIDER, 70);
		Assert.True (Shown ("Form_Robot"));
		string question = GameObject.Find ("TM_Robot_Question").GetComponent<TMPro.TextMeshPro> ().text;
		// The first and third space-separated words are read as the two addends, so a question
		// that starts "12 + 7" gives 19.
		string[] terms = question.Split (' ');
		int answer = int.Parse (terms [0]) + int.Parse (terms [2]);

		// Pressing OK while the input is still empty shows the invalid-answer text.
		game.Tap (MainPrefs.BUTTON_ROBOT_OK);
		Assert.True (Shown ("Robot_Invalid_Answer"));
		// A wrong answer keeps the form open, and only the exact sum closes it.
		game.Type ("Input_Robot_Answer", (answer + 1).ToString ());
		game.Tap (MainPrefs.BUTTON_ROBOT_OK);
		Assert.True (Shown ("Form_Robot"));
		game.Type ("Input_Robot_Answer", answer.ToString ());
		game.Tap (MainPrefs.BUTTON_ROBOT_OK);
		Assert.False (Shown ("Form_Robot"));
		// A second burst reopens the form, and the invalid-answer text from the first round is
		// gone.
		game.Tap (MainPrefs.ROOM_COLLIDER, 70);
		Assert.True (Shown ("Form_Robot"));
		Assert.False (Shown ("Robot_Invalid_Answer"));
	}

	[Fact]
	public void ANewMissionShowsItsTextAndStartsTheTimer ()
	{
		GameHost game = Play ();
		game.Tap (MainPrefs.POLICEMAN);
		// Closing with the X leaves no form open and starts no mission.
		game.Tap (MainPrefs.BUTTON_NEW_MISSION_X);
		Assert.Contains ("Forms: none", game.Look ());
		// The name is set after the form was first shown, so finding it in the text shows the
		// mission text is built again on each policeman tap.
		PlayerPrefs.SetString (MainPrefs.PREFS_HACKER_NAME, "Zero");
		game.Tap (MainPrefs.POLICEMAN);
		Assert.Contains ("TM_New_Mission: Hello Zero, we start", game.Look ());
		game.Tap (MainPrefs.BUTTON_NEW_MISSION_START);
		// The first mission starts from the first entry of the seconds table and saves level 1.
		Assert.Equal (MissionsTime.MISSION_SECONDS [0], game.Scene.main.GetMissionTimerGUI ().GetSeconds ());
		Assert.Equal (1, PlayerPrefs.GetInt (MainPrefs.PREFS_LEVEL));
		Assert.True (Shown (MainPrefs.BONUS_ITEM));
		Assert.False (Shown (MainPrefs.POLICEMAN));
		Assert.Contains ("Forms: none", game.Look ());
	}

	[Fact]
	public void AMissionCountsDownAndPaysItsRewardOnClose ()
	{
		// Level 4 with 5 seconds left, and Button_Away_OK closes the away form before the clock is
		// read.
		GameHost game = InMission (4, 5);
		game.Tap ("Button_Away_OK");
		game.Wait (1.2f);
		int seconds = game.Scene.main.GetMissionTimerGUI ().GetSeconds ();
		// The range 1 to 4 allows for how the ticks fall within 1.2 seconds, and the timer text
		// ends in that one digit.
		Assert.InRange (seconds, 1, 4);
		Assert.Contains ("TM_Timer: 00:00:0" + seconds, game.Look ());
		// Five more seconds run the clock out and open the complete form: level 4 pays 164 coins
		// and a random 1 to 4 diamonds.
		game.Wait (5);
		string screen = game.Look ();
		Assert.Contains ("Forms: Form_Mission_Complete", screen);
		Assert.Contains ("TM_Mission_Complete_Coins_Count: 164", screen);
		Assert.Contains ("TM_Percent_Level: 100%", screen);
		int diamonds = int.Parse (GameObject.Find (MainPrefs.TEXT_MESH_MISSION_COMPLETE_DIAMONDS).GetComponent<TMPro.TextMeshPro> ().text);
		Assert.InRange (diamonds, 1, 4);
		// The reward lands only when the form is closed: 150 + 164 = 314 coins, and 10 plus the
		// diamonds shown.
		game.Tap (MainPrefs.BUTTON_MISSION_COMPLETE);
		Assert.Equal (150 + 164, game.Player ().Coins);
		Assert.Equal (10 + diamonds, game.Player ().Diamonds);
		Assert.True (Shown (MainPrefs.POLICEMAN));
	}

	[Fact]
	public void SkippingPaysDiamondsOrOpensTheDiamondsForm ()
	{
		GameHost game = Play ();
		// With no mission running, the skip button opens nothing.
		game.Tap (MainPrefs.BUTTON_DIAMONDS_SKIP_MISSION);
		Assert.Contains ("Forms: none", game.Look ());
		game.Tap (MainPrefs.POLICEMAN);
		game.Tap (MainPrefs.BUTTON_NEW_MISSION_START);
		game.Tap (MainPrefs.BUTTON_DIAMONDS_SKIP_MISSION);
		// The skip costs 6 diamonds, so OK takes 10 down to 4 and completes the mission at once.
		Assert.Contains ("TM_Skip_Mission_Diamonds: 6", game.Look ());
		game.Tap (MainPrefs.BUTTON_SKIP_MISSION_OK);
		Assert.Equal (4, game.Player ().Diamonds);
		Assert.Contains ("Forms: Form_Mission_Complete", game.Look ());

		// With only 3 diamonds, the OK label reads BUY and leads to the diamonds form without
		// spending any.
		game = InMission (2, 3000, () => PlayerPrefs.SetInt (MainPrefs.PREFS_DIAMONDS, 3));
		game.Tap ("Button_Away_OK");
		game.Tap (MainPrefs.BUTTON_DIAMONDS_SKIP_MISSION);
		Assert.Contains ("TM_Skip_Mission_OK:   BUY", game.Look ());
		game.Tap (MainPrefs.BUTTON_SKIP_MISSION_OK);
		Assert.Contains ("Forms: Form_Diamonds", game.Look ());
		Assert.Equal (3, game.Player ().Diamonds);
	}

	[Fact]
	public void TheMissionsListPagesByFourAndLocksLaterMissions ()
	{
		// At level 6 the list opens on the page that holds it, missions 5 to 8: entry 2 is mission
		// 6, open and not white, and entry 3, mission 7, is locked.
		GameHost game = StartWith (() => PlayerPrefs.SetInt (MainPrefs.PREFS_LEVEL, 6));
		game.Tap (MainPrefs.BUTTON_MISSIONS);
		string screen = game.Look ();
		Assert.Contains ("Mission_Number_1: 05", screen);
		Assert.DoesNotContain ("Mission_Text_2: Mission is locked", screen);
		Assert.Contains ("Mission_Text_3: Mission is locked. Play to unlock!", screen);
		Assert.NotEqual (Color.white, GameObject.Find ("Mission_Panel_2").GetComponent<UnityEngine.UI.Image> ().color);
		// Previous goes back to missions 1 to 4, and two Next taps reach 9 to 12, so the fourth
		// entry reads 12.
		game.Tap (MainPrefs.BUTTON_MISSIONS_PREVIOUS);
		Assert.Contains ("Mission_Number_1: 01", game.Look ());
		game.Tap (MainPrefs.BUTTON_MISSIONS_NEXT);
		game.Tap (MainPrefs.BUTTON_MISSIONS_NEXT);
		Assert.Contains ("Mission_Number_4: 12", game.Look ());
	}

	[Fact]
	public void WithNoHDDATapPausesTheMissionAndOpensTheHDDForm ()
	{
		GameHost game = InMission (1, 3000, () => PlayerPrefs.SetInt (MainPrefs.PREFS_HDD_PROGRESS, 0));
		game.Tap ("Button_Away_OK");
		game.Tap (MainPrefs.ROOM_COLLIDER);
		// With HDD at 0, the tap opens the HDD form instead of counting.
		Assert.Contains ("Forms: Form_HDD", game.Look ());
		int seconds = game.Scene.main.GetMissionTimerGUI ().GetSeconds ();
		// Three seconds with the form open leave the timer unchanged and the click count at 0, so
		// the mission is paused.
		game.Wait (3);
		Assert.Equal (seconds, game.Scene.main.GetMissionTimerGUI ().GetSeconds ());
		Assert.Equal (0, game.Player ().StatisticsAllClicksCount);
		game.Tap (MainPrefs.BUTTON_GO_TO_SHOP);
		Assert.Contains ("Forms: Form_Store", game.Look ());
	}

	[Fact]
	public void PausingSavesAndTimeAwayTimesBooksComesOffTheMission ()
	{
		// Three books make each second away take three seconds off the mission.
		GameHost game = InMission (10, 10000, () => PlayerPrefs.SetInt (MainPrefs.PREFS_BOOKS_COUNT, 3));
		game.Tap ("Button_Away_OK");
		game.Player ().Coins = 777;
		// Pause writes the prefs file at once, and its JSON text holds the coins changed just
		// before.
		game.Pause ();
		Assert.Contains ("\"PREFS_HACKER_COINS\":777", System.IO.File.ReadAllText (TestPrefsFile ()));
		int seconds = PlayerPrefs.GetInt (MainPrefs.PREFS_SECONDS);
		// Backdating the save by 100 seconds gives 100 × 3 = 300 seconds away, shown as 05 min;
		// the 302 to 299 window allows for the seconds that pass while the test runs.
		PlayerPrefs.SetString (MainPrefs.PREFS_LAST_SAVED_DATE_TIME, DateTime.Now.AddSeconds (-100).ToString ());
		game.Resume ();
		Assert.Contains ("Forms: Form_Away", game.Look ());
		Assert.Contains ("05 min", game.Look ());
		Assert.InRange (game.Scene.main.GetMissionTimerGUI ().GetSeconds (), seconds - 302, seconds - 299);
		game.Tap (MainPrefs.BUTTON_AWAY_OK);
		Assert.Contains ("Forms: none", game.Look ());
		game.Pause ();
		// 1202 × 3 = 3606 seconds, which is one hour, zero minutes and six seconds, so the text
		// starts "01 hours 00 min and 0".
		PlayerPrefs.SetString (MainPrefs.PREFS_LAST_SAVED_DATE_TIME, DateTime.Now.AddSeconds (-1202).ToString ());
		game.Resume ();
		Assert.Contains ("01 hours 00 min and 0", game.Look ());
	}

	private static string TestPrefsFile ()
	{
		// Reads the non-public static field named file from PlayerPrefs by reflection; GetValue
		// takes null because the field is static, and if no such field exists GetField returns
		// null and this line throws.
		return (string)typeof(PlayerPrefs).GetField ("file", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue (null);
	}

	[Fact]
	public void AfterTheLastMissionStartingOverResetsTheGameAndCountsIt ()
	{
		GameHost game = StartWith (() => {
			// A level equal to the number of mission texts puts the player on the last mission,
			// and two desks are bought so the reset can be seen.
			PlayerPrefs.SetInt (MainPrefs.PREFS_LEVEL, MissionsText.MISSION_TEXT.Length);
			PlayerPrefs.SetInt (MainPrefs.PREFS_DESK_COUNT, 2);
		});
		game.Tap (MainPrefs.POLICEMAN);
		Assert.Contains ("Thanks for your loyalty", game.Look ());
		game.Tap (MainPrefs.BUTTON_NEW_MISSION_START);
		Assert.Contains ("Forms: Form_Start_Over", game.Look ());
		// Starting over sets coins to 500, level to 01 and desks to 0, and counts one completed
		// game.
		game.Tap (MainPrefs.BUTTON_START_OVER_OK);
		string screen = game.Look ();
		Assert.Contains ("Forms: Form_Game_Complete", screen);
		Assert.Contains ("YOU COMPLETE THE GAME 1 TIME", screen);
		Assert.Contains ("TM_Coins: 500", screen);
		Assert.Contains ("TM_Level: 01", screen);
		Assert.Equal (0, game.Player ().Desks);
		Assert.False (Shown ("Desk_1"));
		Assert.Equal (1, PlayerPrefs.GetInt (MainPrefs.PREF_GAME_COMPLETE_COUNT));
		// Closing the complete form sends the count as the leaderboard score.
		game.Tap (MainPrefs.BUTTON_GAME_COMPLETE_OK);
		Assert.Equal (1, Social.scores ["YOUR_LEADERBOARD_ID"]);
	}
}
