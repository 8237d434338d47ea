/*
 * Checks buying and applying room items, hacker skins, room colours and the hacker name. Each test
 * sets balances in saved prefs or starts a new game and taps through the store or the customise
 * forms. It then checks the balances, which objects are shown, the screen text, and what
 * PlayerPrefs or the materials hold. One test restarts on the same prefs path to check that the
 * chosen skin survives a quit.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static TestGame;

public class RoomTests
{
	[Fact]
	public void TheStoreSellsUpgradesAndPutsThemInTheRoom ()
	{
		GameHost game = StartWith (() => {
			PlayerPrefs.SetInt (MainPrefs.PREFS_COINS, 700);
			PlayerPrefs.SetInt (MainPrefs.PREFS_HDD_PROGRESS, 50);
			// Past the tutorial step that keeps the shop closed until the first mission.
			PlayerPrefs.SetInt (MainPrefs.PREFS_HINT_POLICEMAN, 1);
		});
		// The first desk costs 100 and the next 205, so coins go from 700 to 600 and Desk_1
		// appears.
		game.Tap (MainPrefs.BUTTON_SHOP);
		string screen = game.Look ();
		Assert.Contains ("TM_Price_Desk: 100", screen);
		Assert.Contains ("TM_Count_Desks: 0", screen);
		Assert.False (Shown ("Desk_1"));
		game.Tap (MainPrefs.BUTTON_SHOP_DESK);
		Assert.Equal (600, game.Player ().Coins);
		Assert.Contains ("TM_Price_Desk: 205", game.Look ());
		Assert.Contains ("TM_Count_Desks: 1", game.Look ());
		Assert.True (Shown ("Desk_1"));
		// HDD buys +12 for 15 coins: 50 to 62, and 600 to 585.
		game.Tap (MainPrefs.BUTTON_SHOP_HARD_DRIVE);
		Assert.Equal (62, game.Player ().HDD);
		Assert.Equal (585, game.Player ().Coins);
		// The electricity collider is off, so this tap spends no diamonds.
		game.Tap (MainPrefs.BUTTON_SHOP_ELECTRICITY);
		Assert.Equal (10, game.Player ().Diamonds);
		Assert.False (game.Scene.main.GetComponentsStore ().colliderElectricity.enabled);
		// The shelf and lamp taps together spend 500; the shelf shows, the lamp does not, and the
		// lamp collider ends disabled.
		game.Tap (MainPrefs.BUTTON_SHOP_SHELF);
		game.Tap (MainPrefs.BUTTON_SHOP_LAMP);
		Assert.Equal (585 - 500, game.Player ().Coins);
		Assert.True (Shown ("Shelf"));
		Assert.False (Shown ("Lamp"));
		Assert.False (game.Scene.main.GetComponentsStore ().colliderLamp.enabled);
	}

	[Fact]
	public void BuyingAHackerTakesDiamondsOnceAndIsKeptForTheNextStart ()
	{
		string prefs = NewPrefs ();
		GameHost game = StartWith (() => {
			PlayerPrefs.SetInt (MainPrefs.PREFS_LEVEL, 3);
			PlayerPrefs.SetInt (MainPrefs.PREFS_DIAMONDS, 30);
		}, prefs);
		game.Tap (MainPrefs.BUTTON_HACKER_CLOTHES);
		game.Tap ("Hacker_Item_2");
		// Skin 2 costs 20 diamonds and is unlocked by mission 3.
		Assert.Contains ("TM_Hacker_Price:   20", game.Look ());
		Assert.Contains ("Mission 3 completed!", game.Look ());
		game.Tap (MainPrefs.BUTTON_BUY_HACKER);
		Assert.Equal (10, game.Player ().Diamonds);
		Assert.Contains ("Forms: none", game.Look ());
		game.Tap (MainPrefs.BUTTON_HACKER_CLOTHES);
		game.Tap ("Hacker_Item_2");
		Assert.Contains ("TM_Hacker_Price: Selected", game.Look ());
		// A skin already owned shows Selected, and buying it again costs nothing.
		game.Tap (MainPrefs.BUTTON_BUY_HACKER);
		Assert.Equal (10, game.Player ().Diamonds);
		game.Quit ();

		game = Start (prefs);
		// After a restart on the same prefs, the owned skin is still on the hacker's mesh.
		Assert.Equal ("HackerSkin2", game.Scene.main.GetComponentsChangeHacker ().mainHackerMeshBase.material.mainTexture.name);
	}

	[Fact]
	public void ARoomColourIsPaidOnceAppliedAndSaved ()
	{
		GameHost game = Play ();
		ComponentsCustomizeRoom room = game.Scene.main.GetComponentsCustomizeRoom ();
		game.Tap (MainPrefs.BUTTON_CUSTOMIZE_ROOM);
		// Pink is not available in a new game.
		Assert.False (GameObject.Find (MainPrefs.BUTTON_CUSTOMIZE_ROOM_WALL_PINK).GetComponent<Button> ().interactable);
		// Gray walls cost 100 of the 150 coins, are applied to the wall material and are saved as
		// index 1.
		game.Tap (MainPrefs.BUTTON_CUSTOMIZE_ROOM_WALL_GRAY);
		Assert.Equal (50, game.Player ().Coins);
		Assert.False (GameObject.Find (MainPrefs.BUTTON_CUSTOMIZE_ROOM_FLOOR_GRAY).GetComponent<Button> ().interactable);
		Assert.Contains ("Buy_Wall_Gray: SELECTED", game.Look ());
		Assert.Contains ("Buy_Wall_Default: SELECT", game.Look ());
		Assert.Equal (room.WALLS_COLORS [ComponentsCustomizeRoom.WALL_GREY], room.materialWalls.color);
		Assert.Equal (1, PlayerPrefs.GetInt (MainPrefs.PREF_CUSTOMIZE_ROOM_WALL_LAST_SELECTED));
		// Going back to default and then to gray again charges nothing, since gray is owned.
		game.Tap (MainPrefs.BUTTON_CUSTOMIZE_ROOM_WALL_DEFAULT);
		game.Tap (MainPrefs.BUTTON_CUSTOMIZE_ROOM_WALL_GRAY);
		Assert.Equal (50, game.Player ().Coins);
		// Black servers cost 5 diamonds, 10 to 5.
		game.Tap (MainPrefs.BUTTON_CUSTOMIZE_ROOM_SERVERS_BLACK);
		Assert.Equal (5, game.Player ().Diamonds);
		Assert.False (GameObject.Find (MainPrefs.BUTTON_CUSTOMIZE_ROOM_HACKER_CHAIR_GRAY).GetComponent<Button> ().interactable);
		Assert.Contains ("Buy_Servers_Black: SELECTED", game.Look ());
	}

	[Fact]
	public void TheHackerNameIsSavedOnCloseAndUsedInMissionTexts ()
	{
		GameHost game = Play ();
		game.Tap (MainPrefs.BUTTON_HACKER_LEVEL);
		Assert.Contains ("Input_Hacker_Name: Hacker", game.Look ());
		// Typing the name and closing with the X saves it, and the next mission text greets the
		// new name.
		game.Type ("Input_Hacker_Name", "Neo");
		game.Tap (MainPrefs.BUTTON_HACKER_LEVEL_X);
		Assert.Equal ("Neo", PlayerPrefs.GetString (MainPrefs.PREFS_HACKER_NAME));
		game.Tap (MainPrefs.POLICEMAN);
		Assert.Contains ("TM_New_Mission: Hello Neo", game.Look ());
	}
}
