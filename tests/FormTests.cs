/*
 * Plays the game through the TestGame helpers and checks its forms and effects. The tests cover
 * which form each button or the Back key opens or closes, which URLs get opened, what the rating
 * and exit choices keep across a restart, and that tap effects clean themselves up. The last test
 * checks which text component the Benchmark run builds its labels with.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;
using static TestGame;

public class FormTests
{
	[Fact]
	public void FriendsShareTheGameAndTheStoryClosesBackToFriends ()
	{
		GameHost game = Play ();
		game.Tap (MainPrefs.BUTTON_FRIENDS);
		Assert.Contains ("Forms: Form_Friends", game.Look ());
		game.Tap (MainPrefs.BUTTON_FB_INVITE);
		// The Facebook sharer link carries the game's share page with val=Install.
		Assert.Contains ("Opened URL: http://m.facebook.com/sharer.php?u=http://share.example/hacker/fb_share_android.php?val=Install", Output.ToString ());
		game.Tap (MainPrefs.BUTTON_STORY);
		Assert.Contains ("Forms: Form_Story", game.Look ());
		game.Tap (MainPrefs.BUTTON_STORY_X);
		Assert.Contains ("Forms: Form_Friends", game.Look ());
	}

	[Fact]
	public void RatingHidesTheButtonForGoodOrUntilTheNextStart ()
	{
		string prefs = NewPrefs ();
		GameHost game = StartWith (() => { }, prefs);
		game.Tap (MainPrefs.BUTTON_RATING);
		Assert.Contains ("Forms: Form_Rating", game.Look ());
		game.Tap (MainPrefs.BUTTON_RATING_X);
		Assert.False (Shown (MainPrefs.BUTTON_RATING));
		game.Quit ();

		// Tapping the button after a restart shows that X hid it only for one run. OK then opens
		// the rate page and keeps the button hidden at the next start as well.
		game = Start (prefs);
		game.Tap (MainPrefs.BUTTON_RATING);
		game.Tap (MainPrefs.BUTTON_RATING_OK);
		Assert.Contains ("Opened URL: " + MainPrefs.URL_RATE, Output.ToString ());
		Assert.False (Shown (MainPrefs.BUTTON_RATING));
		game.Quit ();

		game = Start (prefs);
		Assert.False (Shown (MainPrefs.BUTTON_RATING));
	}

	[Fact]
	public void SharingAMissionOpensTheShareUrlWithTheLevel ()
	{
		GameHost game = InMission (7, 2);
		game.Tap (MainPrefs.BUTTON_AWAY_OK);
		game.Wait (4);
		game.Tap (MainPrefs.BUTTON_MISSION_COMPLETE_SHARE);
		// The share text is URL-escaped, and the 7 passed to InMission shows up in it.
		Assert.Contains ("complete%20the%20mission%207!", Output.ToString ());
		game.Tap (MainPrefs.BUTTON_MISSION_COMPLETE);
		game.Tap (MainPrefs.POLICEMAN);
		game.Tap (MainPrefs.BUTTON_NEW_MISSION_START_SHARE);
		Assert.Contains ("I'm%20starting%20a%20new%20mission.", Output.ToString ());
	}

	[Fact]
	public void TheDictionaryOpensAndCloses ()
	{
		GameHost game = Play ();
		game.Tap (MainPrefs.BUTTON_HELP_DICTIONARY);
		Assert.Contains ("Forms: Form_Dictionary", game.Look ());
		game.Tap (MainPrefs.BUTTON_HELP_DICTIONARY_X);
		Assert.Contains ("Forms: none", game.Look ());
	}

	[Fact]
	public void BackClosesFormsOrAsksToExitAndYesSavesAndQuits ()
	{
		GameHost game = Play ();
		game.Tap (MainPrefs.BUTTON_ABOUT);
		// Back closes an open form; with no form open it brings up the exit form, which No and X
		// both dismiss.
		game.Back ();
		Assert.Contains ("Forms: none", game.Look ());
		game.Back ();
		Assert.Contains ("Forms: Form_Exit", game.Look ());
		game.Tap (MainPrefs.BUTTON_EXIT_NO);
		Assert.Contains ("Forms: none", game.Look ());
		game.Back ();
		game.Tap (MainPrefs.BUTTON_EXIT_X);
		Assert.Contains ("Forms: none", game.Look ());
		game.Back ();
		game.Player ().Coins = 321;
		game.Tap (MainPrefs.BUTTON_EXIT_YES);
		// Yes shows the shut-down screen first and ends the loop only after the next wait, by
		// which time the 321 coins are saved.
		Assert.True (Shown ("Shut_Down"));
		Assert.False (game.Quitted);
		game.Wait (1);
		Assert.True (game.Quitted);
		Assert.Equal (321, PlayerPrefs.GetInt (MainPrefs.PREFS_COINS));
	}

	[Fact]
	public void EffectsAppearAndRemoveThemselvesAndButtonsClick ()
	{
		GameHost game = InMission (1, 3000);
		Assert.Equal (SleepTimeout.NeverSleep, Screen.sleepTimeout);
		Transform digit = GameObject.Find ("Zero_One_1").transform;
		float y = digit.position.y;
		bool moved = false;
		game.Tap (MainPrefs.BUTTON_AWAY_OK);
		Assert.Equal ("ButtonClick", GameObject.Find (MainPrefs.SOUNDS).GetComponent<AudioSource> ().clip.name);
		// Forty taps land on the room collider, one per TAP_FRAME step. The digit's position is
		// checked after every step, so a move counts even if the digit later returns.
		for (int i = 0; i < 40; i++) {
			UnityEngine.Input.SetTouch (GameObject.Find (MainPrefs.ROOM_COLLIDER).transform.position, 1);
			EngineHost.Step (GameHost.TAP_FRAME);
			moved |= digit.position.y != y;
		}
		Assert.True (Shown ("Hacker_Click(Clone)"));
		Assert.True (Shown ("Hacker_Click_Coin(Clone)"));
		bool fastClick = false;
		// The fast-click text may come and go between frames, so the test looks for it after each
		// one.
		for (int i = 0; i < 40; i++) {
			EngineHost.Step (GameHost.FRAME);
			fastClick |= Shown ("Fast_Click_Text(Clone)");
			moved |= digit.position.y != y;
		}
		Assert.True (fastClick);
		Assert.True (moved);
		Assert.NotEqual (0, GameObject.Find ("Rays").transform.eulerAngles.z);
		// After the wait all three effect clones are gone.
		game.Wait (2);
		Assert.False (Shown ("Hacker_Click(Clone)"));
		Assert.False (Shown ("Hacker_Click_Coin(Clone)"));
		Assert.False (Shown ("Fast_Click_Text(Clone)"));
	}

	[Fact]
	public void Benchmark03MakesItsLabelsWithTheChosenTextComponent ()
	{
		StringWriter output = new StringWriter ();
		Console.SetOut (output);
		Program.Benchmark (NewPrefs (), 0);
		// Split gives one piece more than the number of labels, so 12 labels make 13 pieces. The
		// second count can run on the shared output because TextMeshPro: @ does not contain
		// TextMesh: @.
		Assert.Equal (12, output.ToString ().Split ("TextMeshPro: @").Length - 1);
		Program.Benchmark (NewPrefs (), 1);
		Assert.Equal (12, output.ToString ().Split ("TextMesh: @").Length - 1);
	}
}
