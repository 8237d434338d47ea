/*
 * Checks the game's calls to platform services: achievements, leaderboards, sign-in, video and
 * interstitial ads, purchases, links and notifications. Each test plays through the TestGame
 * helpers and reads the outcome from the Social dictionaries, the player's balances, the screen
 * text from Look and the console text that TestGame captures in Output. Output is a new
 * StringWriter on every Start, so a search of it sees only what the latest game wrote.
 */
using UnityEngine;
using Xunit;
using static TestGame;

public class PluginTests
{
	[Fact]
	public void CompletingAMissionReportsTheLevelAchievements ()
	{
		// One second is left at level 2, so three seconds of waiting complete it and report full
		// progress for levels 1 and 2 but nothing for level 5.
		GameHost game = InMission (2, 1);
		game.Tap (MainPrefs.BUTTON_AWAY_OK);
		game.Wait (3);
		Assert.Equal (100, Social.progress ["ACHIEVEMENT_ID_LEVEL_01"]);
		Assert.Equal (100, Social.progress ["ACHIEVEMENT_ID_LEVEL_02"]);
		Assert.False (Social.progress.ContainsKey ("ACHIEVEMENT_ID_LEVEL_05"));
	}

	[Fact]
	public void BelowFivePercentTheStoreGivesHDDForAVideo ()
	{
		GameHost game = StartWith (() => {
			// 3% HDD and no coins, with the policeman hint flag set so the shop can open.
			PlayerPrefs.SetInt (MainPrefs.PREFS_HDD_PROGRESS, 3);
			PlayerPrefs.SetInt (MainPrefs.PREFS_COINS, 0);
			PlayerPrefs.SetInt (MainPrefs.PREFS_HINT_POLICEMAN, 1);
		});
		game.Tap (MainPrefs.BUTTON_SHOP);
		// Below 5% the drive costs a video instead of coins: +12 takes 3 to 15, coins stay at 0,
		// and the normal price of 15 comes back.
		Assert.Contains ("TM_Price_HDD: FREE", game.Look ());
		game.Tap (MainPrefs.BUTTON_SHOP_HARD_DRIVE);
		Assert.Equal (15, game.Player ().HDD);
		Assert.Equal (0, game.Player ().Coins);
		Assert.Contains ("TM_Price_HDD: 15", game.Look ());
		Assert.Contains ("Hint_Text:    +12%", game.Look ());
	}

	[Fact]
	public void TheGiftBoxPaysItsRewardTwiceAfterAVideo ()
	{
		GameHost game = StartWith (() => {
			PlayerPrefs.SetInt (MainPrefs.PREFS_HDD_PROGRESS, 50);
			PlayerPrefs.SetInt (MainPrefs.PREFS_ELECTRICITY_PROGRESS, 50);
		});
		Player player = game.Player ();
		// The gift box is hidden at start and shows within 16 seconds.
		Assert.False (Shown (MainPrefs.BUTTON_BOX_GIFT_TAP));
		game.Wait (16);
		game.Tap (MainPrefs.BUTTON_BOX_GIFT_TAP);
		Assert.Contains ("Forms: Form_Box", game.Look ());
		// Skips the first two characters of the reward text and parses the rest as the amount.
		int reward = int.Parse (GameObject.Find ("TM_Box_Reward").GetComponent<TMPro.TextMeshPro> ().text.Substring (2));
		// The test does not fix which balance the box pays, so it compares the sum of all four.
		int before = player.Coins + player.Diamonds + player.HDD + player.Electricity;
		// Doubling after the video closes the form; five seconds later the sum has risen by twice
		// the reward and one box is counted.
		game.Tap (MainPrefs.BUTTON_BOX_DOUBLE);
		Assert.Contains ("Forms: none", game.Look ());
		game.Wait (5);
		Assert.Equal (before + 2 * reward, player.Coins + player.Diamonds + player.HDD + player.Electricity);
		Assert.Equal (1, player.StatisticsBoxOpenedCount);
	}

	[Fact]
	public void TheBonusItemVideoStartsTheMatrixEffectWithTopUps ()
	{
		GameHost game = StartWith (() => {
			PlayerPrefs.SetInt (MainPrefs.PREFS_HDD_PROGRESS, 10);
			PlayerPrefs.SetInt (MainPrefs.PREFS_ELECTRICITY_PROGRESS, 30);
		});
		game.Tap (MainPrefs.POLICEMAN);
		// The bonus item shows only once a mission is running.
		game.Tap (MainPrefs.BUTTON_NEW_MISSION_START);
		game.Tap (MainPrefs.BONUS_ITEM);
		Assert.Contains ("Forms: Form_Video_Reward", game.Look ());
		// The video starts the matrix effect, removes the bonus item and adds 2 to each bar: HDD
		// 10 to 12 and electricity 30 to 32.
		game.Tap (MainPrefs.BUTTON_VIDEO_REWARD_OK);
		Assert.True (Shown ("Matrix"));
		Assert.False (Shown (MainPrefs.BONUS_ITEM));
		Assert.Equal (12, game.Player ().HDD);
		Assert.Equal (32, game.Player ().Electricity);
		game.Wait (2);
		Assert.NotEqual (string.Empty, GameObject.Find ("Matrix_Column_1").GetComponent<TextMesh> ().text);
		// Taps during the effect top the bars up again, so the sum passes 12 + 32 = 44.
		game.Tap (MainPrefs.ROOM_COLLIDER, 30);
		Assert.True (game.Player ().HDD + game.Player ().Electricity > 44);
		// Thirty-five seconds end the effect.
		game.Wait (35);
		Assert.False (Shown ("Matrix"));
	}

	[Fact]
	public void DuringACoinBonusTaps15And30PayExtraCoins ()
	{
		GameHost game = InMission (1, 3000);
		game.Tap (MainPrefs.BUTTON_AWAY_OK);
		// Forces the coin kind of bonus and starts its effect directly, with no video.
		game.Scene.main.GetRandomBonusItem ().Item = RandomBonusItem.ITEM_COINS;
		game.Scene.main.GetMatrixEffectGUI ().StartMatrixEffectCoinsDiamonds ();
		// Under this bonus the 15th tap pays a coin, 150 to 151, and the 30th pays another,
		// instead of waiting for the 40th.
		game.Tap (MainPrefs.ROOM_COLLIDER, 14);
		Assert.Equal (150, game.Player ().Coins);
		game.Tap (MainPrefs.ROOM_COLLIDER, 1);
		Assert.Equal (151, game.Player ().Coins);
		game.Tap (MainPrefs.ROOM_COLLIDER, 15);
		Assert.Equal (152, game.Player ().Coins);
	}

	[Fact]
	public void AFreeVideoGivesCoinsAndDiamondsOrTellsThereIsNone ()
	{
		GameHost game = Play ();
		game.Tap (MainPrefs.BUTTON_COINS);
		// A free video adds 5 coins, 150 to 155, shows +5 and closes the form; the diamonds video
		// adds 2, 10 to 12.
		game.Tap (MainPrefs.BUY_COINS_FREE);
		Assert.Equal (155, game.Player ().Coins);
		Assert.Contains ("Hint_Text:   +5", game.Look ());
		Assert.Contains ("Forms: none", game.Look ());
		game.Tap (MainPrefs.BUTTON_DIAMONDS);
		game.Tap (MainPrefs.BUY_DIAMONDS_FREE);
		Assert.Equal (12, game.Player ().Diamonds);
		// The hint is gone after two seconds.
		game.Wait (2);
		Assert.False (Shown ("Hint"));
		// With the video provider reporting no fill, the same tap pays nothing and the hint reads
		// NO VIDEO.
		Vungle.NoFill = true;
		game.Tap (MainPrefs.BUTTON_COINS);
		game.Tap (MainPrefs.BUY_COINS_FREE);
		Assert.Equal (155, game.Player ().Coins);
		Assert.Contains ("Hint_Text: NO VIDEO", game.Look ());
	}

	[Fact]
	public void APackPurchaseAnswersUnpaid ()
	{
		GameHost game = Play ();
		game.Tap (MainPrefs.BUTTON_COINS);
		// Without the billing flag set, the purchase reports not paid: no coins are added, ads
		// stay on, and the loading overlay is removed.
		game.Tap (MainPrefs.BUY_COINS_1_99);
		Assert.Contains ("purchase failed : not paid", Output.ToString ());
		Assert.False (Shown ("Loading_Purchases"));
		Assert.Equal (150, game.Player ().Coins);
		Assert.Equal (0, PlayerPrefs.GetInt (MainPrefs.PREF_HIDE_ADS));
	}

	[Fact]
	public void APaidPackAddsCoinsAndRemovesAds ()
	{
		GameHost game = Play ();
		// The paid pack adds 310 coins, sets the hide-ads flag, opens the save-purchases form and
		// consumes the purchase.
		BuyPaidCoins (game);
		Assert.Equal (150 + 310, game.Player ().Coins);
		Assert.Equal (1, PlayerPrefs.GetInt (MainPrefs.PREF_HIDE_ADS));
		Assert.True (Shown ("Form_Save_Purchases"));
		Assert.Contains ("Consume success", Output.ToString ());
	}

	[Fact]
	public void StatisticsShowAndTheTappedLeaderboardIsReported ()
	{
		GameHost game = Play ();
		// Statistics start from the new game's balances: 150 coins, 10 diamonds, and no clicks or
		// boxes.
		game.Tap (MainPrefs.BUTTON_ACHIEVEMENTS);
		string screen = game.Look ();
		Assert.Contains ("TM_All_Clicks: All Clicks: 0", screen);
		Assert.Contains ("TM_Login_Time: Login Time: 0m", screen);
		Assert.Contains ("TM_All_Coins: All Coins: 150", screen);
		Assert.Contains ("TM_All_Diamonds: All Diamonds: 10", screen);
		Assert.Contains ("TM_Box_Opened: Box Opened: 0", screen);
		// Tapping the coins entry posts both the coins and the diamonds scores and logs the coins
		// leaderboard.
		game.Tap (MainPrefs.BUTTON_STATISTICS_ALL_COINS);
		Assert.Equal (150, Social.scores ["YOUR_LEADERBOARD_ID_ALL_COINS"]);
		Assert.Equal (10, Social.scores ["YOUR_LEADERBOARD_ID_ALL_DIAMONDS"]);
		Assert.Contains ("Leaderboard YOUR_LEADERBOARD_ID_ALL_COINS: 150", Output.ToString ());
		game.Tap (MainPrefs.BUTTON_STATISTICS_ALL_ACHIEVEMENTS);
		Assert.Contains ("Achievements:", Output.ToString ());
	}

	[Fact]
	public void AboutSignsInAndOutOfTheGamesServiceAndOpensLinks ()
	{
		GameHost game = Play ();
		GameAchievements achievements = game.Scene.main.GetGameAchievements ();
		game.Tap (MainPrefs.BUTTON_ABOUT);
		// A signed-in user sees the logout texture, and the same button signs out and then back
		// in, swapping the texture each time.
		Assert.Equal (achievements.textureGooglePlayLogout, achievements.rendererGooglePlay.material.mainTexture);
		game.Tap (MainPrefs.BUTTON_GP_LOGOUT);
		Assert.False (Social.localUser.authenticated);
		Assert.Equal (achievements.textureGooglePlayLogin, achievements.rendererGooglePlay.material.mainTexture);
		game.Tap (MainPrefs.BUTTON_GP_LOGOUT);
		Assert.True (Social.localUser.authenticated);
		Assert.Equal (achievements.textureGooglePlayLogout, achievements.rendererGooglePlay.material.mainTexture);
		game.Tap (MainPrefs.BUTTON_MORE_GAMES);
		game.Tap (MainPrefs.BUTTON_FACEBOOK);
		game.Tap (MainPrefs.BUTTON_GOOGLE_PLUS);
		game.Tap (MainPrefs.BUTTON_MY_BABY);
		// Each link button logs the URL it opens to Output.
		foreach (string url in new[] { MainPrefs.URL_MORE_GAMES, MainPrefs.URL_FACEBOOK, MainPrefs.URL_GOOGLE_PLUS, MainPrefs.URL_MY_BABY }) {
			Assert.Contains ("Opened URL: " + url, Output.ToString ());
		}
	}

	[Fact]
	public void FormsShowALoadedInterstitialAndTheNextLoads45SecondsLater ()
	{
		GameHost game = Play ();
		// Counts matches by splitting: n matches make n + 1 pieces.
		int Shows () => Output.ToString ().Split ("Interstitial ad shown").Length - 1;
		// One interstitial shows at start and About right after shows none; a form opened after 46
		// seconds shows the second, because the next ad loads 45 seconds later.
		Assert.Equal (1, Shows ());
		game.Tap (MainPrefs.BUTTON_ABOUT);
		Assert.Equal (1, Shows ());
		game.Wait (46);
		game.Tap (MainPrefs.BUTTON_FRIENDS);
		Assert.Equal (2, Shows ());

		// The new Start replaces Output, so the absence check covers only this game, where the
		// hide-ads flag stops the interstitial.
		game = StartWith (() => PlayerPrefs.SetInt (MainPrefs.PREF_HIDE_ADS, 1));
		game.Tap (MainPrefs.BUTTON_ABOUT);
		Assert.DoesNotContain ("Interstitial ad shown", Output.ToString ());
	}

	[Fact]
	public void StartSchedulesANotificationTwoHoursAhead ()
	{
		// Start logs the native notification call, where 7200000 ms is 2 × 60 × 60 × 1000, two
		// hours ahead; the parentheses are escaped for the regex and the last argument may be any
		// text.
		Start ();
		Assert.Matches ("Android: com.angels.lib.notifyservice.UNativeNotification.showNotification\\(com.unity3d.player.UnityPlayer, 7200000, 11151, Hacker, .+\\)",
			Output.ToString ());
	}
}
