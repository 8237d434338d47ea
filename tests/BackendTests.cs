using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;
using static TestGame;

public class BackendTests
{
	/// <summary>
	/// Returns the comma-separated record kept under an email. In the restore test, one restore of
	/// 1300 coins and 125 diamonds gives 1300,125,1.
	/// </summary>
	private static string Record (string email)
	{
		return GameBackend.Answer ("/hacker/hacker_s.php", new Dictionary<string, string> { { "email", email } });
	}

	[Fact]
	public void AfterAPaidPurchaseAGoodEmailIsKeptAndTheAmountSent ()
	{
		// Each run gets a fresh address, so no record left by an earlier run or another test can
		// match it.
		string email = "saver" + Guid.NewGuid ().ToString ("N") + "@mail.example.com";
		GameHost game = Play ();
		BuyPaidCoins (game);
		game.Type ("Input_Save_Purchases_Email", "not an address");
		game.Tap (MainPrefs.BUTTON_SAVE_PURCHASES_OK);
		Assert.Contains ("TM_Save_Purchases_Invalid: *Invalid email address", game.Look ());
		game.Type ("Input_Save_Purchases_Email", email);
		game.Tap (MainPrefs.BUTTON_SAVE_PURCHASES_OK);
		Assert.False (Shown ("Form_Save_Purchases"));
		Assert.Equal (email, PlayerPrefs.GetString (MainPrefs.PREFS_USER_EMAIL));
		Assert.Equal ("310,0,0", Record (email));
	}

	[Fact]
	public void RestoringAddsTheRecordUnlessTheEmailIsUnknownOrUsedUp ()
	{
		string email = "restorer" + Guid.NewGuid ().ToString ("N") + "@mail.example.com";
		string usedUp = "usedup" + Guid.NewGuid ().ToString ("N") + "@mail.example.com";
		// Seeds two records: one worth 1300 coins and 125 diamonds, and one whose restore count
		// five hacker_ins_times calls push to 5, which the game then refuses.
		GameBackend.Answer ("/hacker/hacker_ins_cns.php", new Dictionary<string, string> { { "email", email }, { "coins", "1300" } });
		GameBackend.Answer ("/hacker/hacker_ins_dmnds.php", new Dictionary<string, string> { { "email", email }, { "diamonds", "125" } });
		GameBackend.Answer ("/hacker/hacker_ins_cns.php", new Dictionary<string, string> { { "email", usedUp }, { "coins", "5" } });
		for (int i = 0; i < 5; i++) {
			GameBackend.Answer ("/hacker/hacker_ins_times.php", new Dictionary<string, string> { { "email", usedUp } });
		}

		GameHost game = Play ();
		game.Tap (MainPrefs.BUTTON_COINS);
		game.Tap (MainPrefs.BUTTON_RESTORE_PURCHASES);
		game.Type ("Input_Restore_Purchases_Email", "bad@");
		game.Tap (MainPrefs.BUTTON_RESTORE_PURCHASES_OK);
		Assert.Contains ("*Invalid email address", game.Look ());
		game.Type ("Input_Restore_Purchases_Email", "nobody" + Guid.NewGuid ().ToString ("N") + "@mail.example.com");
		game.Tap (MainPrefs.BUTTON_RESTORE_PURCHASES_OK);
		Assert.Contains ("*We could not find your email address. Try again.", game.Look ());
		game.Type ("Input_Restore_Purchases_Email", usedUp);
		game.Tap (MainPrefs.BUTTON_RESTORE_PURCHASES_OK);
		Assert.Contains ("*You could not restore more  than 5 times your purchases.", game.Look ());
		// The three refused attempts leave the starting 150 coins as they were.
		Assert.Equal (150, game.Player ().Coins);
		game.Type ("Input_Restore_Purchases_Email", email);
		game.Tap (MainPrefs.BUTTON_RESTORE_PURCHASES_OK);
		Assert.False (Shown ("Form_Restore_Purchases"));
		// The good email adds its record, giving 150 + 1300 = 1450 coins and 10 + 125 = 135
		// diamonds. It also turns ads off and sets the record's last field to 1.
		Assert.Equal (150 + 1300, game.Player ().Coins);
		Assert.Equal (10 + 125, game.Player ().Diamonds);
		Assert.Equal (1, PlayerPrefs.GetInt (MainPrefs.PREF_HIDE_ADS));
		Assert.Equal ("1300,125,1", Record (email));
	}

	[Fact]
	public void TheBadgeLoadsShowsAndOnceOpenedStaysHidden ()
	{
		string prefs = NewPrefs ();
		GameHost game = StartWith (() => { }, prefs);
		Assert.True (Shown (MainPrefs.BUTTON_BADGE_1));
		Assert.Equal (1, GameObject.Find (MainPrefs.BUTTON_BADGE_1).GetComponent<Renderer> ().material.mainTexture.width);
		game.Tap (MainPrefs.BUTTON_BADGE_1);
		Assert.Contains ("Opened URL: " + GameBackend.BADGE_LINK, Output.ToString ());
		Assert.False (Shown (MainPrefs.BUTTON_BADGE_1));
		game.Quit ();

		// Started again on the same prefs file, the badge stays hidden.
		game = Start (prefs);
		Assert.False (Shown (MainPrefs.BUTTON_BADGE_1));
	}
}
