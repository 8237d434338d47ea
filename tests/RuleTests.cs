/*
 * Checks numeric rules: desk prices and the servers each desk allows, the tap that pays a diamond,
 * and the bonus after starting over. Each test sets its starting state in prefs through StartWith
 * or InMission and checks exact balances.
 */
using UnityEngine;
using Xunit;
using static TestGame;

public class RuleTests
{
	[Fact]
	public void DeskPricesStepUpAndEachDeskAllowsMoreServers ()
	{
		GameHost game = StartWith (() => {
			PlayerPrefs.SetInt (MainPrefs.PREFS_COINS, 10000);
			PlayerPrefs.SetInt (MainPrefs.PREFS_DESK_COUNT, 1);
			PlayerPrefs.SetInt (MainPrefs.PREFS_SERVERS_COUNT, 5);
			PlayerPrefs.SetInt (MainPrefs.PREFS_HINT_POLICEMAN, 1);
		});
		ComponentsStore store = game.Scene.main.GetComponentsStore ();
		game.Tap (MainPrefs.BUTTON_SHOP);
		Assert.True (store.colliderServers.enabled);
		// The sixth server costs 844, and with one desk it turns the server collider off until
		// another desk is bought.
		game.Tap (MainPrefs.BUTTON_SHOP_SERVER);
		Assert.Equal (10000 - 844, game.Player ().Coins);
		Assert.True (Shown ("Server_6"));
		Assert.False (store.colliderServers.enabled);
		// Desks cost 205, 411 and 821; at four desks the desk collider turns off and the last
		// price stays shown.
		game.Tap (MainPrefs.BUTTON_SHOP_DESK);
		Assert.Equal (10000 - 844 - 205, game.Player ().Coins);
		Assert.True (store.colliderServers.enabled);
		game.Tap (MainPrefs.BUTTON_SHOP_DESK);
		game.Tap (MainPrefs.BUTTON_SHOP_DESK);
		Assert.Equal (10000 - 844 - 205 - 411 - 821, game.Player ().Coins);
		Assert.Equal (4, game.Player ().Desks);
		Assert.False (store.colliderDesks.enabled);
		Assert.Contains ("TM_Price_Desk: 821", game.Look ());
	}

	[Fact]
	public void ADiamondComesOnThe210thTapAndItsEffectRemovesItself ()
	{
		GameHost game = InMission (1, 3000);
		game.Tap (MainPrefs.BUTTON_AWAY_OK);
		// 209 taps pay no diamond yet.
		game.Tap (MainPrefs.ROOM_COLLIDER, 209);
		Assert.Equal (10, game.Player ().Diamonds);
		int coins = game.Player ().Coins;
		// The 40th tap pays, then every 26 to 43 taps: 169 more taps pay 3 to 6 coins.
		Assert.InRange (coins, 151 + 3, 151 + 6);
		// The 210th tap pays one diamond, updates the diamond total stat, and its effect object
		// removes itself within a second.
		game.Tap (MainPrefs.ROOM_COLLIDER, 1);
		Assert.Equal (11, game.Player ().Diamonds);
		Assert.Equal (11, game.Player ().StatisticsAllDiamondsCount);
		Assert.True (Shown ("Hacker_Click_Diamond(Clone)"));
		game.Wait (1);
		Assert.False (Shown ("Hacker_Click_Diamond(Clone)"));
	}

	[Fact]
	public void AfterStartingOverAMissionPaysTheStartOverBonus ()
	{
		// Two completed games add a start-over bonus of 32 coins and 2 diamonds to the level 3
		// reward of 163 coins.
		GameHost game = InMission (3, 1, () => PlayerPrefs.SetInt (MainPrefs.PREF_GAME_COMPLETE_COUNT, 2));
		game.Tap (MainPrefs.BUTTON_AWAY_OK);
		game.Wait (3);
		string screen = game.Look ();
		Assert.Contains ("TM_Mission_Complete_Coins_Count: 163", screen);
		Assert.Contains ("TM_Bonus_Coins: +32", screen);
		Assert.Contains ("TM_Bonus_Diamonds: +2", screen);
		int diamonds = int.Parse (GameObject.Find (MainPrefs.TEXT_MESH_MISSION_COMPLETE_DIAMONDS).GetComponent<TMPro.TextMeshPro> ().text);
		game.Tap (MainPrefs.BUTTON_MISSION_COMPLETE);
		Assert.Equal (150 + 163 + 32, game.Player ().Coins);
		Assert.Equal (10 + diamonds + 2, game.Player ().Diamonds);
	}
}
