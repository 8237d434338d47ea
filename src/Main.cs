/*
 * Runs the main game screen. Each frame, Update measures taps per second, turns a press on the
 * room collider into hacker taps, and lets Escape close open forms or open the exit form. Awake
 * stores sibling components and some objects found by name in private fields, and other scripts
 * reach them through the Get accessors. A hacker tap is refused while HDD or Electricity is zero.
 * Otherwise it advances the mission timer, counts toward coin and diamond rewards, and during the
 * matrix effect may add HDD or electricity. Forms are GameObjects in the forms array, indexed by
 * the FORM_ constants.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using TMPro;

public class Main : MonoBehaviour
{
	/// <summary>
	/// Length in seconds of one tap-counting window in CalcualteTapPerSecond. tapsCount restarts
	/// each time tapsTimer passes it.
	/// </summary>
	public static readonly float TIME_PER_SECOND = 1F;
	/// <summary>
	/// A window with more taps than this spawns prefabFastClickText.
	/// </summary>
	public static readonly int FAST_CLICK_TEXT_COUNT = 10;
	/// <summary>
	/// A single window with more than 35 taps opens the robot form from ProtectFromAutoClicker.
	/// </summary>
	public static readonly float ROBOT_PROTECTION_MAX_TAPS_PER_SECOND = 35F;
	/// <summary>
	/// Size of the history of per-window tap counts. The robot form opens when all 20 stored counts
	/// equal the first one.
	/// </summary>
	public static readonly float LIST_MAX_TAPS_PER_SECOND = 20F;
	public static readonly string TIME_PER_SECOND_TEXT = " tap/s";

	/// <summary>
	/// These values are used directly as positions in forms by ShowForm and HideAllForms. The forms
	/// array set in the hierarchy must follow this order, with the shop at index 0.
	/// </summary>
	public static readonly int FORM_MISSIONS = 1;
	public static readonly int FORM_FRIENDS = 2;
	public static readonly int FORM_ACHIEVEMENTS = 3;
	public static readonly int FORM_ABOUT = 4;
	public static readonly int FORM_SHOP = 0;
	public static readonly int FORM_NEW_MISSION = 5;
	public static readonly int FORM_HACKER = 6;
	public static readonly int FORM_COINS = 7;
	public static readonly int FORM_DIAMONDS = 8;
	public static readonly int FORM_HDD = 9;
	public static readonly int FORM_ELECTRICITY = 10;
	public static readonly int FORM_MISSION_COMPLETE = 11;
	public static readonly int FORM_AWAY = 12;
	public static readonly int FORM_RATING = 13;
	public static readonly int FORM_STORY = 14;
	public static readonly int FORM_DICTIONARY = 15;
	public static readonly int FORM_EXIT = 16;
	public static readonly int FORM_BOX = 17;
	public static readonly int FORM_CHANGE_HACKER = 18;
	public static readonly int FORM_GAME_COMPLETE = 19;
	public static readonly int FORM_START_OVER = 20;
	public static readonly int FORM_SKIP_MISSION = 21;
	public static readonly int FORM_VIDEO_REWARD = 22;
	public static readonly int FORM_CUSTOMIZE_ROOM = 23;

	//[UNITY HIERARCHY]
	public GameObject prefabHackerClick;
	public GameObject prefabHackerClickCoin;
	public GameObject prefabHackerClickDiamond;
	public GameObject prefabBonusItemHDD;
	public GameObject prefabBonusItemElectricity;
	public GameObject prefabHint;
	public GameObject prefabFastClickText;
	public Animator hackerAnimator;
	public TextMeshPro textTapsPerSecond;

	/// <summary>
	/// Taps since the last coin reward. It goes back to 0 on the tap that passes maxClickWinCoins.
	/// </summary>
	private int coinClickCount = 0;
	private int diamondClickCount = 0;
	/// <summary>
	/// A coin comes on the tap where coinClickCount exceeds this value, so the first coin needs 40
	/// taps. After each coin it is redrawn with integer Random.Range (25, 43), which gives 25 to
	/// 42, so later coins need 26 to 43 taps.
	/// </summary>
	private int maxClickWinCoins = 39;
	/// <summary>
	/// The first diamond needs 210 taps. Later thresholds come from Random.Range (200, 230), which
	/// gives 200 to 229, so later diamonds need 201 to 230 taps.
	/// </summary>
	private int maxClicksWinDiamonds = 209;
	/// <summary>
	/// Taps in the current one-second window. HackerTap raises it even when the tap is refused for
	/// empty HDD or Electricity.
	/// </summary>
	private int tapsCount = 0;
	private float tapsTimer = 0F;
	/// <summary>
	/// Recent per-window tap counts, read by ProtectFromAutoClicker.
	/// </summary>
	private List<int> listOfClicksPerSecond = new List<int> ();

	private MissionTimerGUI missionTimerGUI;
	private MatrixEffectGUI matrixEffectGUI;
	private Player player;
	private VideoAdShow videoAd;
	private AdMobInterstitialAd interstitial;
	private iOSLocalNotification iOSNotifications;
	private Sounds sounds;
	private ComponentsMain componentsMain;
	private ComponentsHackerName componentsHackerName;
	private ComponentsNewMission componentsNewMission;
	private ComponentsMissionComplete componentsMissionComplete;
	private ComponentsStore componentsStore;
	private ComponentsStatistics componentsStatistics;
	private ComponentsMissions componentsMissions;
	private ComponentsAway componentsAway;
	private ComponentsRating componentsRating;
	private ComponentsStory componentsStory;
	private ComponentsBoxGift componentsBoxGift;
	private ComponentsRobot componentsRobot;
	private ComponentsChangeHacker componentsChangeHacker;
	private ComponentsGameComplete componentsGameComplete;
	private ComponentsSkipMission componentsSkipMission;
	private ComponentsCustomizeRoom componentsCustomizeRoom;
	private FBFriends fbFriends;
	private ProgressLevelValue progressLevelValue;
	private RandomBonusItem randomBonusItem;
	private GameAchievements gameAchievements;
	private GameInAppPurchases inAppPurchases;
	private AnimationsHintsHand animationsHintsHand;
	private ClickEffectButtonAction hackerClickScript;
	private SaveGameProgress saveGameProgress;
	private ButtonEvents buttonEvents;
	/// <summary>
	/// Seconds since the last accepted tap while the hacking animation runs. HackerCoding turns the
	/// animation off once this passes one second.
	/// </summary>
	private float timerCoding;
	private bool isCoding;

	//References to forms
	public GameObject[] forms;

	/// <summary>
	/// Caches components from this GameObject and from objects looked up by the names in MainPrefs.
	/// Each GameObject.Find result is used straight away, so those objects must be present when
	/// Awake runs.
	/// </summary>
	void Awake ()
	{
		buttonEvents = GetComponent<ButtonEvents> ();
		missionTimerGUI = GetComponent<MissionTimerGUI> ();
		matrixEffectGUI = GetComponent<MatrixEffectGUI> ();
		player = GetComponent<Player> ();
		componentsMain = GetComponent<ComponentsMain> ();
		componentsNewMission = GetComponent<ComponentsNewMission> ();
		componentsMissionComplete = GetComponent<ComponentsMissionComplete> ();
		componentsStore = GetComponent<ComponentsStore> ();
		componentsStatistics = GetComponent<ComponentsStatistics> ();
		componentsHackerName = GetComponent<ComponentsHackerName> ();
		componentsMissions = GetComponent<ComponentsMissions> ();
		componentsAway = GetComponent<ComponentsAway> ();
		componentsRating = GetComponent<ComponentsRating> ();
		componentsStory = GetComponent<ComponentsStory> ();
		componentsBoxGift = GetComponent<ComponentsBoxGift> ();
		componentsRobot = GetComponent<ComponentsRobot> ();
		componentsChangeHacker = GetComponent<ComponentsChangeHacker> ();
		componentsGameComplete = GetComponent<ComponentsGameComplete> ();
		componentsSkipMission = GetComponent<ComponentsSkipMission> ();
		componentsCustomizeRoom = GetComponent<ComponentsCustomizeRoom> ();
		fbFriends = GetComponent<FBFriends> ();
		progressLevelValue = GameObject.Find (MainPrefs.SLIDER_LEVEL_BAR).GetComponent<ProgressLevelValue> ();
		randomBonusItem = GetComponent<RandomBonusItem> ();

		GameObject adsGO = GameObject.Find (MainPrefs.ADS);
		videoAd = adsGO.GetComponent<VideoAdShow> ();
		interstitial = adsGO.GetComponent<AdMobInterstitialAd> ();
		iOSNotifications = adsGO.GetComponent<iOSLocalNotification> ();

		gameAchievements = GetComponent<GameAchievements> ();
		GameObject purchasesGO = GameObject.Find (MainPrefs.PURCHASES);
		inAppPurchases = purchasesGO.GetComponent<GameInAppPurchases> ();

		animationsHintsHand = GetComponent<AnimationsHintsHand> ();
		GameObject soundsGO = GameObject.Find (MainPrefs.SOUNDS);
		sounds = soundsGO.GetComponent<Sounds> ();
		hackerClickScript = GameObject.Find (MainPrefs.HACKER).GetComponent<ClickEffectButtonAction> ();
		saveGameProgress = GetComponent<SaveGameProgress> ();

		// Starts the self-restarting loop that stops the hacking animation after a second without
		// taps.
		StartCoroutine (HackerCoding ());
	}

	void Update ()
	{
		// The window check runs before this frame's press is read, so a tap in this frame counts
		// toward the next report.
		CalcualteTapPerSecond ();
		TouchScreenClick ();
		BackSpace ();
	}

	public ButtonEvents GetButtonEvents ()
	{
		return buttonEvents;
	}

	public Player GetPlayer ()
	{
		return player;
	}

	public SaveGameProgress GetSaveProgress ()
	{
		return saveGameProgress;
	}

	public AdMobInterstitialAd GetInterstitialAd ()
	{
		return interstitial;
	}

	/// <summary>
	/// Saves the hide-ads flag in PlayerPrefs so it persists between sessions. It also sets Show to
	/// 1 on the ShowAds component of the ads object.
	/// </summary>
	public void RemoveInterstitial ()
	{
		PlayerPrefs.SetInt (MainPrefs.PREF_HIDE_ADS, 1);
		ShowAds showAds = GameObject.Find (MainPrefs.ADS).GetComponent<ShowAds> ();
		showAds.Show = 1;
	}

	public VideoAdShow GetVideoAd ()
	{
		return videoAd;
	}

	public GameAchievements GetGameAchievements ()
	{
		return gameAchievements;
	}

	public GameInAppPurchases GetGameInAppPurchases ()
	{
		return inAppPurchases;
	}

	public AnimationsHintsHand GetAnimationsHintsHands ()
	{
		return animationsHintsHand;
	}

	public Sounds GetSounds ()
	{
		return sounds;
	}

	public MissionTimerGUI GetMissionTimerGUI ()
	{
		return missionTimerGUI;
	}

	public MatrixEffectGUI GetMatrixEffectGUI ()
	{
		return matrixEffectGUI;
	}

	public ProgressLevelValue GetProgressLevelValue ()
	{
		return progressLevelValue;
	}

	public ComponentsSkipMission GetComponentsSkipMission ()
	{
		return componentsSkipMission;
	}

	public ComponentsGameComplete GetComponentsGameComplete ()
	{
		return componentsGameComplete;
	}

	public ComponentsChangeHacker GetComponentsChangeHacker ()
	{
		return componentsChangeHacker;
	}

	public ComponentsBoxGift GetComponentsBoxGift ()
	{
		return componentsBoxGift;
	}

	public ComponentsRobot GetComponentsRobot ()
	{
		return componentsRobot;
	}

	public ComponentsMain GetComponentsMain ()
	{
		return componentsMain;
	}

	public ComponentsNewMission GetComponentsNewMission ()
	{
		return componentsNewMission;
	}

	public ComponentsMissionComplete GetComponentsMissionComplete ()
	{
		return componentsMissionComplete;
	}

	public ComponentsMissions GetComponentsMissions ()
	{
		return componentsMissions;
	}

	public ComponentsAway GetComponentsAway ()
	{
		return componentsAway;
	}

	public ComponentsStore GetComponentsStore ()
	{
		return componentsStore;
	}

	public ComponentsStatistics GetComponentsStatistics ()
	{
		return componentsStatistics;
	}

	public ComponentsHackerName GetComponentsHackerName ()
	{
		return componentsHackerName;
	}

	public ComponentsRating GetComponentsRating ()
	{
		return componentsRating;
	}

	public ComponentsStory GetComponentsStory ()
	{
		return componentsStory;
	}

	public ComponentsCustomizeRoom GetComponentsCustomizeRoom ()
	{
		return componentsCustomizeRoom;
	}

	public FBFriends GetFBFriends ()
	{
		return fbFriends;
	}

	public RandomBonusItem GetRandomBonusItem ()
	{
		return randomBonusItem;
	}

	/// <summary>
	/// Activates the hint object before asking its Hint component to update and play the given
	/// type.
	/// </summary>
	public void ShowHint (int type)
	{
		prefabHint.SetActive (true);
		prefabHint.GetComponent<Hint> ().UpdateGUIAndPlay (type);
	}

	/// <summary>
	/// Activates only forms[form] and deactivates every other entry. It then plays that form's open
	/// animation and refreshes its contents where needed. A value outside the array leaves every
	/// form hidden. ShowInterstitial is called on every call, whichever form is shown.
	/// </summary>
	public void ShowForm (int form)
	{
		for (int i = 0; i < forms.Length; i++) {
			if (i == form) {
				forms [i].SetActive (true);
			} else {
				forms [i].SetActive (false);
			}
		}
	
		//FORM FADE_IN
		if (form == FORM_DICTIONARY) {
			AnimationForms.FormOpen (AnimationForms.FORM_DICTIONARY);
		}
		if (form == FORM_STORY) {
			AnimationForms.FormOpen (AnimationForms.FORM_STORY);
		}
		if (form == FORM_RATING) {
			AnimationForms.FormOpen (AnimationForms.FORM_RATING);
		}
		if (form == FORM_FRIENDS) {
			AnimationForms.FormOpen (AnimationForms.FORM_FRIENDS);
		}
		if (form == FORM_ABOUT) {
			AnimationForms.FormOpen (AnimationForms.FORM_ABOUT);

			// Opening the about form also refreshes a button held by gameAchievements.
			gameAchievements.UpdateGooglePlayButton ();
		}
		if (form == FORM_COINS) {
			AnimationForms.FormOpen (AnimationForms.FORM_COINS);
			// The coins and diamonds forms both hide the restore-purchases button when they open.
			inAppPurchases.HideRestorePurchasesButton ();
		}
		if (form == FORM_DIAMONDS) {
			AnimationForms.FormOpen (AnimationForms.FORM_DIAMONDS);
			inAppPurchases.HideRestorePurchasesButton ();
		}
		if (form == FORM_HDD) {
			AnimationForms.FormOpen (AnimationForms.FORM_HDD);
		}
		if (form == FORM_ELECTRICITY) {
			AnimationForms.FormOpen (AnimationForms.FORM_ELECTRICITY);
		}
		if (form == FORM_MISSION_COMPLETE) {
			AnimationForms.FormOpen (AnimationForms.FORM_MISSION_COMPLETE);

			componentsMissionComplete.UpdateFormGUI ();
		}
		if (form == FORM_NEW_MISSION) {
			AnimationForms.FormOpen (AnimationForms.FORM_NEW_MISSION);

			componentsNewMission.UpdateFormGUI ();
		}
		if (form == FORM_MISSIONS) {
			AnimationForms.FormOpen (AnimationForms.FORM_MISSIONS);

			componentsMissions.UpdateFormGUI ();
		}
		if (form == FORM_SHOP) {
			AnimationForms.FormOpen (AnimationForms.FORM_SHOP);

			componentsStore.UpdateStoreGUI ();
		}
		if (form == FORM_ACHIEVEMENTS) {
			AnimationForms.FormOpen (AnimationForms.FORM_ACHIEVEMENTS);

			componentsStatistics.UpdateFormGUI ();
		}
		if (form == FORM_HACKER) {
			AnimationForms.FormOpen (AnimationForms.FORM_HACKER);
			componentsHackerName.UpdateFormGUI ();
		}
		if (form == FORM_EXIT) {
			AnimationForms.FormOpen (AnimationForms.FORM_EXIT);
		}
		if (form == FORM_BOX) {
			AnimationForms.FormOpen (AnimationForms.FORM_BOX);
		}
		if (form == FORM_CHANGE_HACKER) {
			AnimationForms.FormOpen (AnimationForms.FORM_CHANGE_HACKER);
		}
		if (form == FORM_GAME_COMPLETE) {
			AnimationForms.FormOpen (AnimationForms.FORM_GAME_COMPLETE);

			componentsGameComplete.UpdateGameComplete ();
		}
		if (form == FORM_START_OVER) {
			AnimationForms.FormOpen (AnimationForms.FORM_START_OVER);
		}
		if (form == FORM_SKIP_MISSION) {
			AnimationForms.FormOpen (AnimationForms.FORM_SKIP_MISSION);

			componentsSkipMission.UpdateFormSkipMission ();
		}
		if (form == FORM_VIDEO_REWARD) {
			AnimationForms.FormOpen (AnimationForms.FORM_VIDEO_REWARD);
		}
		if (form == FORM_CUSTOMIZE_ROOM) {
			AnimationForms.FormOpen (AnimationForms.FORM_CUSTOMIZE_ROOM);

			componentsCustomizeRoom.UpdateFormComponents ();
		}

		interstitial.ShowInterstitial ();
	}

	/// <summary>
	/// Runs each open form's close action before deactivating everything. The hacker form applies
	/// the name, mission complete runs its OK handler, and rating passes false to HideRatingButton.
	/// Story renames its X button, the shop swaps its hint for the hacker hint, and the box form
	/// closes the box. These activeSelf checks must come before the loop below, because once the
	/// forms are inactive none of them would match.
	/// </summary>
	public void HideAllForms ()
	{
		if (forms [FORM_HACKER].activeSelf) {
			componentsHackerName.ChangeHackerName ();
		}
		if (forms [FORM_MISSION_COMPLETE].activeSelf) {
			componentsMissionComplete.ClickOK ();
		}
		if (forms [FORM_RATING].activeSelf) {
			componentsRating.HideRatingButton (false);
		}
		if (forms [FORM_STORY].activeSelf) {
			componentsStory.GetButtonXName ().name = MainPrefs.BUTTON_STORY_X;
		}
		if (forms [FORM_SHOP].activeSelf) {
			GetAnimationsHintsHands ().HideHint (AnimationsHintsHand.HINT_SHOP_BUTTON_X);
			GetAnimationsHintsHands ().ShowHandHintHacker ();
		}
		if (forms [FORM_BOX].activeSelf) {
			componentsBoxGift.CloseTheBox ();
		}

		for (int i = 0; i < forms.Length; i++) {
			forms [i].SetActive (false);
		}
	}

	/// <summary>
	/// Returns true if any form is active. After a match, the loop keeps running without changing
	/// the result. An empty forms array gives false.
	/// </summary>
	public bool IsFormOpened ()
	{
		bool found = false;
		for (int i = 0; i < forms.Length; i++) {
			if (!found) {
				found = forms [i].activeSelf;
			}
		}

		return found;
	}

	/// <summary>
	/// Unity also reports the Android back button as KeyCode.Escape. If any form is open,
	/// HideAllForms closes them all so their close actions run; if none is open, the exit form is
	/// shown.
	/// </summary>
	private void BackSpace ()
	{
		if (Input.GetKeyDown (KeyCode.Escape)) {
			bool isSomeFormOpen = false;
			for (int i = 0; i < forms.Length; i++) {
				if (!isSomeFormOpen) {
					isSomeFormOpen = forms [i].activeSelf;
				}
			}

			if (isSomeFormOpen) {
				HideAllForms ();
			} else {
				ShowForm (FORM_EXIT);
			}
		}
	}

	/// <summary>
	/// Counts one tap toward the next coin. When the threshold is passed, the count resets, Coins
	/// and StatisticsAllCoinsCount each rise by 1 (or 2 with IsDoubleCoins), the coin GUI updates,
	/// and a coin effect spawns.
	/// </summary>
	private void InstantiateCoin ()
	{
		coinClickCount++;
		if (coinClickCount > maxClickWinCoins) {
			coinClickCount = 0;
			player.Coins += 1;
			if (player.IsDoubleCoins) {
				player.Coins += 1;
				player.StatisticsAllCoinsCount += 1;
			}
			player.StatisticsAllCoinsCount += 1;

			componentsMain.UpdateCoinsGUI ();
			Instantiate (prefabHackerClickCoin);

			maxClickWinCoins = Random.Range (25, 43);
		}

		// Extra coins during the matrix effect with the coin item, on counts 15 and 30. This check
		// runs after the reset, so a count that was just reset to 0 never matches. Every threshold
		// is at least 25, so count 15 is always reached. Count 30 is reached only when the
		// threshold is 30 or more; for example, with 29 the count jumps from 29 to reset.
		if (matrixEffectGUI.IsEffectStarted() && randomBonusItem.Item == RandomBonusItem.ITEM_COINS) {
			if (coinClickCount == 15 || coinClickCount == 30) {
				player.Coins += 1;
				player.StatisticsAllCoinsCount += 1;
				if (player.IsDoubleCoins) {
					player.Coins += 1;
					player.StatisticsAllCoinsCount += 1;
				}
				componentsMain.UpdateCoinsGUI ();
				Instantiate (prefabHackerClickCoin);
			}
		}
	}

	/// <summary>
	/// Same pattern as InstantiateCoin, for diamonds, using diamondClickCount and
	/// maxClicksWinDiamonds.
	/// </summary>
	private void InstantiateDiamond ()
	{
		diamondClickCount++;
		if (diamondClickCount > maxClicksWinDiamonds) {
			diamondClickCount = 0;
			player.Diamonds += 1;
			if (player.IsDoubleDiamonds) {
				player.Diamonds += 1;
				player.StatisticsAllDiamondsCount += 1;
			}
			player.StatisticsAllDiamondsCount += 1;
			componentsMain.UpdateDiamondsGUI ();
			Instantiate (prefabHackerClickDiamond);

			maxClicksWinDiamonds = Random.Range (200, 230);
		}

		// All four bonus counts are below the lowest threshold of 200. So during the matrix effect
		// with the diamond item, every cycle up to a normal diamond passes all four.
		if (matrixEffectGUI.IsEffectStarted() && randomBonusItem.Item == RandomBonusItem.ITEM_DIAMONDS) {
			if (diamondClickCount == 40 || diamondClickCount == 90 || diamondClickCount == 140 || diamondClickCount == 180) {
				player.Diamonds += 1;
				player.StatisticsAllDiamondsCount += 1;
				if (player.IsDoubleDiamonds) {
					player.Diamonds += 1;
					player.StatisticsAllDiamondsCount += 1;
				}
				componentsMain.UpdateDiamondsGUI ();
				Instantiate (prefabHackerClickDiamond);
			}
		}
	}

	/// <summary>
	/// Only acts during the matrix effect with the HDD and electricity item. Each tap draws rand
	/// from 0 to 4: 1 adds to Electricity, 2 adds to HDD, and the other values do nothing, so each
	/// resource has a one-in-five chance per tap.
	/// </summary>
	private void IncreaseElectricityHDDWithMatrixEffect ()
	{
		if (matrixEffectGUI.IsEffectStarted() && randomBonusItem.Item == RandomBonusItem.ITEM_HDD_AND_ELECTRICITY) {
			int rand = Random.Range (0, 5); // values top - limit
			// Integer division: 0 to 7 servers give 0 or 1, which becomes 1 after the check below,
			// and 8 servers give 2.
			int addValue = player.Servers / 4;
			if(addValue == 0) {
				addValue = 1;
			}
			if (rand == 1) {
				player.Electricity += addValue;
				// Caps the value at the ProgressLevelValue default before the bar is updated.
				if(player.Electricity > ProgressLevelValue.DEFAULT_ELECTRICITY_VALUE) {
					player.Electricity = ProgressLevelValue.DEFAULT_ELECTRICITY_VALUE;
				}
				Instantiate (prefabBonusItemElectricity);
				progressLevelValue.UpdateProgressBarElectricity (player.Electricity);
			}
			if (rand == 2) {
				player.HDD += addValue;
				if(player.HDD > ProgressLevelValue.DEFAULT_HDD_VALUE) {
					player.HDD = ProgressLevelValue.DEFAULT_HDD_VALUE;
				}
				Instantiate (prefabBonusItemHDD);
				progressLevelValue.UpdateProgressBarHDD (player.HDD);
			}
		}
	}

	/// <summary>
	/// Runs once per window that had at least one tap. When the history already holds 20 entries it
	/// is cleared before the new count is added, so a check can only succeed on the 20th entry of a
	/// cycle. Example: an auto clicker landing exactly 12 taps every second for 20 windows makes
	/// sameValueCount 20 and opens the robot form.
	/// </summary>
	private void ProtectFromAutoClicker ()
	{
		if (listOfClicksPerSecond.Count == LIST_MAX_TAPS_PER_SECOND) {
			listOfClicksPerSecond.Clear ();
		}

		listOfClicksPerSecond.Add (tapsCount);
		int sameValueCount = 0;
		for (int i = 0; i < listOfClicksPerSecond.Count; i++) {
			if (listOfClicksPerSecond [0] == listOfClicksPerSecond [i]) {
				sameValueCount++;
			}
		}
		// The second condition triggers on its own in any single window, for example 36 taps in
		// one second.
		if (sameValueCount == LIST_MAX_TAPS_PER_SECOND || tapsCount > ROBOT_PROTECTION_MAX_TAPS_PER_SECOND) {
			componentsRobot.ShowForm ();
		}
	}

	/// <summary>
	/// Adds frame time until it exceeds one second, then shows the count with the tap/s suffix, or
	/// blanks the text if it is zero. Nonzero counts also run the auto-clicker check and may spawn
	/// the fast-click text. Any time beyond one second is dropped, because the timer is set back to
	/// 0 rather than reduced.
	/// </summary>
	private void CalcualteTapPerSecond ()
	{
		tapsTimer += Time.deltaTime;
		if (tapsTimer > Main.TIME_PER_SECOND) {
			tapsTimer = 0F;
			if (tapsCount == 0) {
				textTapsPerSecond.text = string.Empty;
			} else {
				textTapsPerSecond.text = tapsCount + Main.TIME_PER_SECOND_TEXT;
				ProtectFromAutoClicker ();

				if (tapsCount > FAST_CLICK_TEXT_COUNT) {
					Instantiate (prefabFastClickText);
				}
			}
			tapsCount = 0;
		}
	}

	/// <summary>
	/// With HDD or Electricity at zero, the matching form opens, the mission pauses, and the tap
	/// has no other effect; HDD is checked first. Otherwise the mission resumes, a click effect
	/// spawns, coin and diamond progress advance, and 1 + Servers is passed to DecreaseSeconds (4
	/// with 3 servers).
	/// </summary>
	private void HackerTap ()
	{
		tapsCount++;

		if (player.HDD == 0) {
			ShowForm (FORM_HDD);
			missionTimerGUI.PauseMission ();

			return;
		}

		if (player.Electricity == 0) {
			ShowForm (FORM_ELECTRICITY);
			missionTimerGUI.PauseMission ();

			return;
		}

		missionTimerGUI.PlayMission ();

		Instantiate (prefabHackerClick);

		InstantiateCoin ();
		InstantiateDiamond ();

		missionTimerGUI.DecreaseSeconds (1 + player.Servers);

		// Any accepted tap restarts the one-second hacking animation window.
		ResetHackerCodingTimer ();

		player.StatisticsAllClicksCount++;

		IncreaseElectricityHDDWithMatrixEffect ();

		animationsHintsHand.HideHackerHint ();
	}

	/// <summary>
	/// Turns the hacking animation on and restarts the idle timer that HackerCoding checks.
	/// </summary>
	private void ResetHackerCodingTimer ()
	{
		hackerAnimator.SetBool (MainPrefs.ANIMATION_HACKING, true);
		timerCoding = 0F;
		isCoding = true;
	}

	/// <summary>
	/// Waits until the end of the frame and adds that frame's deltaTime while isCoding is set.
	/// After more than one second without a reset, it clears the animator flag. It then starts a
	/// new copy of itself, so one pass runs per frame for the life of the component.
	/// </summary>
	private IEnumerator HackerCoding ()
	{
		yield return new WaitForEndOfFrame ();

		if (isCoding) {
			timerCoding += Time.deltaTime;
			if (timerCoding > 1F) {
				hackerAnimator.SetBool (MainPrefs.ANIMATION_HACKING, false);
				isCoding = false;
			}
		}

		StartCoroutine (HackerCoding ());
	}

	/// <summary>
	/// On a press of MainPrefs.MOUSE_BUTTON_0, casts a ray from the main camera through the
	/// pointer. A hit collider with ClickEffectButtonAction gets Resize and isClicked. The click
	/// sound plays for every such collider except the room collider.
	/// </summary>
	private void TouchScreenClick ()
	{
		if (Input.GetMouseButtonDown (MainPrefs.MOUSE_BUTTON_0)) {
			Ray ray;
			RaycastHit hit;
			ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			hit = new RaycastHit ();
				
			if (Physics.Raycast (ray, out hit)) {
				if (hit.collider.GetComponent<ClickEffectButtonAction> () != null) {
					if (!hit.collider.name.Equals(MainPrefs.ROOM_COLLIDER)) {
						sounds.Play (Sounds.BUTTON_CLICK, 0.3F);
					}
					hit.collider.GetComponent<ClickEffectButtonAction>().Resize ();
					hit.collider.GetComponent<ClickEffectButtonAction>().isClicked = true;
				}

				// A hit on the room collider is the tap area for the hacker. Extra HackerTap calls
				// follow when Input.touchCount is 2 or 3.
				if (hit.collider.name.Equals(MainPrefs.ROOM_COLLIDER)) {
					HackerTap ();
					if (Input.touchCount == 2) { // [MULTITOUCH - 2 taps]
						HackerTap ();
						HackerTap ();
					}
					if (Input.touchCount == 3) { // [MULTITOUCH - 3 taps]
						HackerTap ();
						HackerTap ();
						HackerTap ();
					}
				}
			}
		}
	}
}
