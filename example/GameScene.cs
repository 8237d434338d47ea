/*
 * Builds the whole object tree the game scripts expect, entirely in code. Every game-logic
 * component goes on the one camera object; after that come services, the room, the top panel,
 * popups, the effect prefabs, the forms array, and last the purchase and robot forms. Small
 * helpers create named objects and components, and each form builder writes its parts straight
 * into the public fields of the component that reads them. The slot counter gives every Button3D a
 * separate x position. GameHost.Start calls Build before EngineHost.LoadScene, so every object and
 * reference exists before the scene is loaded. PurchaseForms must follow the assignment of
 * main.forms, because it reads that array.
 */
using System;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the game's scene in code, the way the Unity scene would hold it: the objects named as the
/// scripts look them up, the forms in the order of Main's FORM_ constants, the components and public
/// references wired, the prefabs, blank placeholder art and the listeners the scene's inspector sets.
/// Every tappable object gets a place of its own, so a tap at its position reaches it alone.
/// </summary>
public class GameScene
{
	/// <summary>
	/// Counts Button3D calls. It is raised before it is used, so the first button sits at x = 2,
	/// the next at x = 4, and so on. It is never reset, which keeps every button in one build at a
	/// different place.
	/// </summary>
	private int slot;

	/// <summary>
	/// The object named MainPrefs.MAIN_CAMERA; it holds the Camera and every game-logic component
	/// added in BuildScene.
	/// </summary>
	public GameObject camera;
	/// <summary>
	/// Kept as a field because PurchaseForms reads main.forms after BuildScene has filled it, and
	/// callers holding the scene can reach it.
	/// </summary>
	public Main main;

	/// <summary>
	/// A fresh instance per call, so slot starts again at zero for every build.
	/// </summary>
	public static GameScene Build ()
	{
		GameScene scene = new GameScene ();
		scene.BuildScene ();
		return scene;
	}

	/// <summary>
	/// A null parent leaves the object at the root. SetActive runs after parenting, and passing
	/// false is how forms, hints and popups start hidden. Their children then count as inactive in
	/// the hierarchy, and GameHost.Look skips those.
	/// </summary>
	private GameObject Obj (string name, GameObject parent, bool active = true)
	{
		GameObject go = new GameObject (name);
		if (parent != null) {
			go.transform.SetParent (parent.transform);
		}
		go.SetActive (active);
		return go;
	}

	/// <summary>
	/// A short generic wrapper over AddComponent, which keeps the many wiring lines below brief.
	/// </summary>
	private static T Add<T> (GameObject go) where T : Component
	{
		return go.AddComponent<T> ();
	}

	/// <summary>
	/// Blank 4×4 placeholder art. Its name is the only thing that tells textures apart, and
	/// GameHost.Look prints it as "picture NAME" when the texture sits on an enabled renderer.
	/// </summary>
	private static Texture2D Tex (string name)
	{
		return new Texture2D (4, 4) { name = name };
	}

	/// <summary>
	/// Names are the base plus a zero-based index. For example, Texs("FastClick", 3) gives
	/// FastClick0, FastClick1 and FastClick2.
	/// </summary>
	private static Texture2D[] Texs (string name, int count)
	{
		Texture2D[] textures = new Texture2D[count];
		for (int i = 0; i < count; i++) {
			textures [i] = Tex (name + i);
		}
		return textures;
	}

	/// <summary>
	/// Reuses an Animation already on the object, so repeated calls pile several clips onto one
	/// component, as Hacker_Click gets four. The last call decides playAutomatically for the whole
	/// component.
	/// </summary>
	private static Animation Anim (GameObject go, string clip, float length, bool auto)
	{
		Animation anim = go.GetComponent<Animation> () ?? Add<Animation> (go);
		anim.AddClip (clip, length);
		anim.playAutomatically = auto;
		return anim;
	}

	/// <summary>A 3D button: a collider at a place of its own, and the press effect that sends its name to ButtonEvents.</summary>
	private GameObject Button3D (string name, GameObject parent)
	{
		// Parented first and placed afterwards. Position sets the world position, so a button
		// inside a form still ends up on its own slot, whatever the form's transform.
		GameObject go = Obj (name, parent);
		// Raised before use. With x = slot * 2 and y and z at zero, buttons sit 2 units apart
		// along one line.
		slot++;
		go.transform.position = new Vector3 (slot * 2, 0, 0);
		// The collider is what a positional touch from GameHost.Tap can hit. The MeshRenderer lets
		// the store, change-hacker and skip forms read GetComponent<Renderer>() from the returned
		// object.
		Add<BoxCollider> (go);
		Add<MeshRenderer> (go);
		Add<ClickEffectButtonAction> (go);
		return go;
	}

	/// <summary>
	/// The default text is empty, and GameHost.Look leaves out empty texts, so such a label stays
	/// off the screen dump until a script writes to it.
	/// </summary>
	private TextMeshPro Tmp (string name, GameObject parent, string text = "")
	{
		TextMeshPro t = Add<TextMeshPro> (Obj (name, parent));
		t.text = text;
		return t;
	}

	/// <summary>
	/// Returns the renderer rather than the object, which is the type the icon and mesh fields
	/// below take.
	/// </summary>
	private Renderer Rend (string name, GameObject parent, bool active = true)
	{
		return Add<MeshRenderer> (Obj (name, parent, active));
	}

	/// <summary>
	/// Every form is a root object created inactive, carrying the single "AnimationForms" clip,
	/// which does not play on its own.
	/// </summary>
	private GameObject Form (string name)
	{
		GameObject form = Obj (name, null, false);
		Anim (form, "AnimationForms", 1f, false);
		return form;
	}

	/// <summary>
	/// Made with a bare constructor rather than Obj, so it gets no parent and no SetActive call. It
	/// is handed to EngineHost.MakePrefab before any component is added.
	/// </summary>
	private GameObject Prefab (string name)
	{
		GameObject go = new GameObject (name);
		EngineHost.MakePrefab (go);
		Add<MeshRenderer> (go);
		return go;
	}

	/// <summary>
	/// GameHost.Type finds these by object name and sets their text directly.
	/// </summary>
	private InputField Input (string name, GameObject parent)
	{
		GameObject go = Obj (name, parent);
		return Add<InputField> (go);
	}

	private void BuildScene ()
	{
		// Created first, so the camera and its components exist before anything they reference.
		camera = Obj (MainPrefs.MAIN_CAMERA, null);
		Add<Camera> (camera);
		// The order of Awake follows the order of the components, as Unity's script execution order
		// would set it.
		Player player = Add<Player> (camera);
		main = Add<Main> (camera);
		ButtonEvents buttonEvents = Add<ButtonEvents> (camera);
		MissionTimerGUI timer = Add<MissionTimerGUI> (camera);
		MatrixEffectGUI matrix = Add<MatrixEffectGUI> (camera);
		ComponentsMain componentsMain = Add<ComponentsMain> (camera);
		ComponentsNewMission newMission = Add<ComponentsNewMission> (camera);
		ComponentsMissionComplete missionComplete = Add<ComponentsMissionComplete> (camera);
		ComponentsStore store = Add<ComponentsStore> (camera);
		ComponentsStatistics statistics = Add<ComponentsStatistics> (camera);
		ComponentsHackerName hackerName = Add<ComponentsHackerName> (camera);
		ComponentsMissions missions = Add<ComponentsMissions> (camera);
		ComponentsAway away = Add<ComponentsAway> (camera);
		ComponentsRating rating = Add<ComponentsRating> (camera);
		ComponentsStory story = Add<ComponentsStory> (camera);
		ComponentsBoxGift box = Add<ComponentsBoxGift> (camera);
		ComponentsRobot robot = Add<ComponentsRobot> (camera);
		ComponentsChangeHacker changeHacker = Add<ComponentsChangeHacker> (camera);
		ComponentsGameComplete gameComplete = Add<ComponentsGameComplete> (camera);
		ComponentsSkipMission skip = Add<ComponentsSkipMission> (camera);
		ComponentsCustomizeRoom customize = Add<ComponentsCustomizeRoom> (camera);
		FBFriends fbFriends = Add<FBFriends> (camera);
		RandomBonusItem bonusItem = Add<RandomBonusItem> (camera);
		GameAchievements achievements = Add<GameAchievements> (camera);
		AnimationsHintsHand hintsHand = Add<AnimationsHintsHand> (camera);
		SaveGameProgress save = Add<SaveGameProgress> (camera);
		Add<NeverSleep> (camera);

		// Services
		GameObject ads = Obj (MainPrefs.ADS, null);
		// All ad and notification services share one root object named MainPrefs.ADS.
		Add<ShowAds> (ads);
		Add<AdMobInterstitialAd> (ads);
		Add<VideoAdShow> (ads);
		Add<iOSLocalNotification> (ads);
		Add<UNativeLibNotification> (ads);

		// The audio source and the Sounds script share an object. Sounds receives a two-clip array
		// whose names are the clips' only content.
		GameObject soundsGO = Obj (MainPrefs.SOUNDS, null);
		Add<AudioSource> (soundsGO);
		Add<Sounds> (soundsGO).sounds = new AudioClip[] {
			new AudioClip { name = "HackerClick" },
			new AudioClip { name = "ButtonClick" }
		};

		// Room
		GameObject hacker = Obj (MainPrefs.HACKER, null);
		Add<ClickEffectButtonAction> (hacker);
		main.hackerAnimator = Add<Animator> (hacker);
		// Both meshes of the room hacker are children of the hacker object, and
		// ComponentsChangeHacker receives each of them.
		changeHacker.mainHackerMeshBase = Rend ("Hacker_Mesh_Base", hacker);
		changeHacker.mainHackerMeshPunk = Rend ("Hacker_Mesh_Punk", hacker);
		// The timer receives the room collider, the policeman and the waitress. All three are
		// Button3D objects, so each one can be tapped at its own slot.
		timer.hackerColliderObject = Button3D (MainPrefs.ROOM_COLLIDER, null);
		timer.policeman = Button3D (MainPrefs.POLICEMAN, null);
		timer.waitress = Button3D (MainPrefs.WAITRESS, null);

		GameObject room = Obj ("Room", null);
		// The array sizes are 4 desks, 18 servers and 10 books. Object names count from 1, so the
		// desks are Desk_1 to Desk_4. All start active.
		store.desks = new GameObject[4];
		for (int i = 0; i < store.desks.Length; i++) {
			store.desks [i] = Obj ("Desk_" + (i + 1), room);
		}
		store.servers = new GameObject[18];
		for (int i = 0; i < store.servers.Length; i++) {
			store.servers [i] = Obj ("Server_" + (i + 1), room);
		}
		store.shelf = Obj ("Shelf", room);
		store.books = new GameObject[10];
		for (int i = 0; i < store.books.Length; i++) {
			store.books [i] = Obj ("Books_" + (i + 1), room);
		}
		store.lamp = Obj ("Lamp", room);
		Add<RaysRotation> (Obj ("Rays", room));
		// Three digit objects. Each has a renderer and an AnimPCZeroOne holding the two textures
		// ZeroOne0 and ZeroOne1.
		for (int i = 0; i < 3; i++) {
			GameObject digit = Obj ("Zero_One_" + (i + 1), room);
			Add<MeshRenderer> (digit);
			Add<AnimPCZeroOne> (digit).textures = Texs ("ZeroOne", 2);
		}

		// Top panel and side buttons
		Tmp (MainPrefs.TEXT_MESH_COINS, null);
		// Root text meshes like this one take MainPrefs names, so scripts can find them by name
		// without a field wired here.
		Tmp (MainPrefs.TEXT_MESH_DIAMONDS, null);
		Button3D (MainPrefs.BUTTON_COINS, null);
		Button3D (MainPrefs.BUTTON_DIAMONDS, null);
		Button3D (MainPrefs.BUTTON_HACKER_LEVEL, null);
		timer.textLevel = Tmp (MainPrefs.TEXT_MESH_LEVEL, null);
		timer.textTimer = Tmp ("TM_Timer", null);
		timer.textPercentLevel = Tmp ("TM_Percent_Level", null);
		main.textTapsPerSecond = Tmp ("TM_Taps_Per_Second", null);

		// The slider's maxValue of 100 gives the level bar a 0–100 range.
		GameObject levelBar = Obj (MainPrefs.SLIDER_LEVEL_BAR, null);
		Slider levelSlider = Add<Slider> (levelBar);
		levelSlider.maxValue = 100;
		timer.progressBarLevel = levelSlider;
		ProgressLevelValue levelValue = Add<ProgressLevelValue> (levelBar);
		// The scene's inspector hooks the level slider's value-changed event to the resource drain.
		levelSlider.onValueChanged.AddListener (value => levelValue.OnProgressLevelValueChanged ());
		// The HDD slider and its percent text sit on the tappable HDD button itself. That one
		// object carries collider, renderer and slider, and the electricity button below is built
		// the same way.
		GameObject hddButton = Button3D (MainPrefs.BUTTON_HDD, null);
		levelValue.progressBarHDD = Add<Slider> (hddButton);
		levelValue.progressBarHDD.maxValue = 100;
		levelValue.textPercentHDD = Tmp ("TM_HDD_Percent", hddButton);
		GameObject electricityButton = Button3D (MainPrefs.BUTTON_ELECTRICITY, null);
		levelValue.progressBarElectricity = Add<Slider> (electricityButton);
		levelValue.progressBarElectricity.maxValue = 100;
		levelValue.textPercentElectricity = Tmp ("TM_Electricity_Percent", electricityButton);

		GameObject skipPanel = Button3D (MainPrefs.BUTTON_DIAMONDS_SKIP_MISSION, null);
		// Starts at "0" rather than empty, so Look shows the skip price before any script writes
		// to it.
		timer.textSkipDiamonds = Tmp ("TM_Skip_Diamonds", skipPanel, "0");

		GameObject shopButton = Button3D (MainPrefs.BUTTON_SHOP, null);
		Button3D (MainPrefs.BUTTON_MISSIONS, null);
		Button3D (MainPrefs.BUTTON_FRIENDS, null);
		Button3D (MainPrefs.BUTTON_ACHIEVEMENTS, null);
		Button3D (MainPrefs.BUTTON_ABOUT, null);
		Button3D (MainPrefs.BUTTON_RATING, null);
		Button3D (MainPrefs.BUTTON_HACKER_CLOTHES, null);
		Button3D (MainPrefs.BUTTON_CUSTOMIZE_ROOM, null);
		Button3D (MainPrefs.BUTTON_HELP_DICTIONARY, null);
		// The game-complete button also holds its own count text as a child.
		gameComplete.buttonGameComplete = Button3D (MainPrefs.BUTTON_GAME_COMPLETE, null);
		gameComplete.textGameCompleteCount = Tmp ("TM_Game_Complete_Count", gameComplete.buttonGameComplete);

		// One tappable object is reused for every bonus kind, and it receives four separate
		// textures for those kinds.
		GameObject bonus = Button3D (MainPrefs.BONUS_ITEM, null);
		bonusItem.bonusItemObj = bonus;
		bonusItem.textureCoin = Tex ("BonusCoin");
		bonusItem.textureDiamond = Tex ("BonusDiamond");
		bonusItem.textureHDD = Tex ("BonusHDD");
		bonusItem.textureElectricity = Tex ("BonusElectricity");

		// The box container starts inactive and plays its 5-second movement clip automatically.
		// The tap button inside keeps its own slot but stays hidden along with its parent until
		// the box is shown.
		GameObject boxGift = Obj (MainPrefs.BUTTON_BOX_GIFT_OBJECT, null, false);
		Anim (boxGift, "AnimationBoxMovement", 5f, true);
		Button3D (MainPrefs.BUTTON_BOX_GIFT_TAP, boxGift);
		box.boxGift = boxGift;

		Add<BadgeImages> (Obj ("Badge_Images", null));
		// The badge's renderer comes from the Renderer component that Button3D added.
		GameObject badge1 = Button3D (MainPrefs.BUTTON_BADGE_1, null);
		Add<Badge> (Obj ("Badges", null)).babyBadgeRenderer_1 = badge1.GetComponent<Renderer> ();

		// Hint popup: a scene object kept inactive until Main.ShowHint.
		GameObject hint = Obj ("Hint", null, false);
		// The clip does not play automatically. The hint's icon and text are children of the
		// inactive hint object.
		Anim (hint, "AnimationHint", 1.5f, false);
		Hint hintScript = Add<Hint> (hint);
		Rend ("Hint_Icon", hint);
		Tmp ("Hint_Text", hint);
		hintScript.iconCoins = Tex ("HintCoins");
		hintScript.iconDiamonds = Tex ("HintDiamonds");
		hintScript.iconHDD = Tex ("HintHDD");
		hintScript.iconElectiricity = Tex ("HintElectricity");
		hintScript.iconNoVideo = Tex ("HintNoVideo");
		// The scene object, not a prefab, is what Main receives as its hint prefab.
		main.prefabHint = hint;

		// Five hand hints, all inactive, kept in this order in the array.
		hintsHand.hints = new GameObject[] {
			Obj ("Hand_Hint_Policeman", null, false),
			Obj ("Hand_Hint_Shop_Button", null, false),
			Obj ("Hand_Hint_Shop_Desk", null, false),
			Obj ("Hand_Hint_Shop_X", null, false),
			Obj ("Hand_Hint_Hacker", null, false)
		};
		// The BoxCollider that Button3D put on the shop button.
		hintsHand.colliderShopButton = shopButton.GetComponent<Collider> ();

		// Matrix effect
		GameObject matrixObj = Obj ("Matrix", null, false);
		// Six columns under the inactive matrix object. Each has a TextMesh, which GameHost.Look
		// can read, and an AnimationMartrix that the matrix effect holds in column order.
		matrix.matrixObj = matrixObj;
		matrix.columnAnimations = new AnimationMartrix[6];
		for (int i = 0; i < matrix.columnAnimations.Length; i++) {
			GameObject column = Obj ("Matrix_Column_" + (i + 1), matrixObj);
			Add<TextMesh> (column);
			matrix.columnAnimations [i] = Add<AnimationMartrix> (column);
		}
		// The white fade receives a one-item renderer array holding its own MeshRenderer.
		GameObject white = Obj ("Matrix_White", null, false);
		Renderer whiteRenderer = Add<MeshRenderer> (white);
		Add<WhiteFadeOut> (white).objRenderers = new Renderer[] { whiteRenderer };
		matrix.matrixWhiteEffect = white;

		// Created active at the root; SaveGameProgress is the only one given a reference to it.
		GameObject shutDown = Obj ("Shut_Down", null);
		save.shutDown = shutDown;

		// Prefabs: assets kept out of the scene.
		GameObject click = Prefab ("Hacker_Click");
		// Four calls on one object add four clips to the same Animation component, none of them
		// autoplaying.
		Anim (click, "AnimationHackerClick", 0.5f, false);
		Anim (click, "AnimationHackerClick2", 0.5f, false);
		Anim (click, "AnimationHackerClick3", 0.5f, false);
		Anim (click, "AnimationHackerClick4", 0.5f, false);
		// Four textures, HackerClick0 to HackerClick3.
		Add<AnimHackerClick> (click).textures = Texs ("HackerClick", 4);
		main.prefabHackerClick = click;

		GameObject coin = Prefab ("Hacker_Click_Coin");
		Anim (coin, "AnimationCoin", 1f, true);
		Add<AnimHackerClickCoin> (coin);
		main.prefabHackerClickCoin = coin;

		GameObject diamond = Prefab ("Hacker_Click_Diamond");
		// The diamond prefab uses an Animator with one state behaviour attached rather than an
		// Animation clip.
		Add<Animator> (diamond).behaviours.Add (new AnimationStateDiamondDestroy ());
		main.prefabHackerClickDiamond = diamond;

		// Main and the store each get their own HDD and electricity effect prefabs. All four are
		// built by the same EffectPrefab recipe under different names.
		main.prefabBonusItemHDD = EffectPrefab<AnimationHDDBuy> ("Bonus_HDD");
		main.prefabBonusItemElectricity = EffectPrefab<AnimationElectricity> ("Bonus_Electricity");
		store.PrefabHDD = EffectPrefab<AnimationHDDBuy> ("Buy_HDD");
		store.PrefabElectricity = EffectPrefab<AnimationElectricity> ("Buy_Electricity");

		// Autoplays its 1-second clip and has three textures, FastClick0 to FastClick2, plus the
		// component named to destroy the object when its animation ends.
		GameObject fastClick = Prefab ("Fast_Click_Text");
		Anim (fastClick, "AnimationFastClickText", 1f, true);
		Add<FastClickEffect> (fastClick).textures = Texs ("FastClick", 3);
		Add<DestroyGameObjWhenAnimationIsFinished> (fastClick);
		main.prefabFastClickText = fastClick;

		// Forms, in the order of Main's FORM_ constants.
		main.forms = new GameObject[] {
			StoreForm (store, hintsHand),
			MissionsForm (missions),
			FriendsForm (),
			AchievementsForm (statistics),
			AboutForm (achievements),
			NewMissionForm (newMission),
			HackerForm (hackerName),
			PacksForm (AnimationForms.FORM_COINS, MainPrefs.BUTTON_COINS_X, "Coins", "Restore_Panel_Coins"),
			PacksForm (AnimationForms.FORM_DIAMONDS, MainPrefs.BUTTON_DIAMONDS_X, "Diamonds", "Restore_Panel_Diamonds"),
			SimpleForm (AnimationForms.FORM_HDD, MainPrefs.BUTTON_HDD_X, MainPrefs.BUTTON_GO_TO_SHOP),
			SimpleForm (AnimationForms.FORM_ELECTRICITY, MainPrefs.BUTTON_ELECTRICITY_X, MainPrefs.BUTTON_GO_TO_SHOP),
			MissionCompleteForm (missionComplete),
			AwayForm (away),
			SimpleForm (AnimationForms.FORM_RATING, MainPrefs.BUTTON_RATING_X, MainPrefs.BUTTON_RATING_OK),
			StoryForm (story),
			SimpleForm (AnimationForms.FORM_DICTIONARY, MainPrefs.BUTTON_HELP_DICTIONARY_X),
			SimpleForm (AnimationForms.FORM_EXIT, MainPrefs.BUTTON_EXIT_X, MainPrefs.BUTTON_EXIT_NO, MainPrefs.BUTTON_EXIT_YES),
			BoxForm (box),
			ChangeHackerForm (changeHacker),
			GameCompleteForm (gameComplete),
			SimpleForm (AnimationForms.FORM_START_OVER, MainPrefs.BUTTON_START_OVER_X, MainPrefs.BUTTON_START_OVER_OK),
			SkipMissionForm (skip),
			SimpleForm (AnimationForms.FORM_VIDEO_REWARD, MainPrefs.BUTTON_VIDEO_REWARD_X, MainPrefs.BUTTON_VIDEO_REWARD_OK),
			CustomizeRoomForm (customize, buttonEvents)
		};

		// Must come after main.forms is set, because it indexes that array to find the restore
		// panels.
		PurchaseForms ();
		// The robot form is built separately and is not an entry in main.forms.
		RobotForm (robot);
	}

	/// <summary>
	/// The clip name is "Animation" plus the prefab name. For example, "Buy_HDD" gets
	/// "AnimationBuy_HDD", one second long and autoplaying, together with T and the self-destroy
	/// component.
	/// </summary>
	private GameObject EffectPrefab<T> (string name) where T : Component
	{
		GameObject go = Prefab (name);
		Anim (go, "Animation" + name, 1f, true);
		Add<T> (go);
		Add<DestroyGameObjWhenAnimationIsFinished> (go);
		return go;
	}

	/// <summary>
	/// Scans every object for the name, then walks from the match up through its parents, the match
	/// included. It returns the first match that has parent in that chain, or null when there is
	/// none.
	/// </summary>
	private static GameObject FindIn (GameObject parent, string name)
	{
		foreach (GameObject go in EngineHost.AllObjects ()) {
			if (go.name == name) {
				for (Transform t = go.transform; t != null; t = t.parent) {
					if (t.gameObject == parent) {
						return go;
					}
				}
			}
		}
		return null;
	}

	/// <summary>
	/// Buttons are created in the order given, each on the next slot, all as children of the
	/// inactive form.
	/// </summary>
	private GameObject SimpleForm (string name, params string[] buttons)
	{
		GameObject form = Form (name);
		foreach (string button in buttons) {
			Button3D (button, form);
		}
		return form;
	}

	private GameObject StoreForm (ComponentsStore store, AnimationsHintsHand hintsHand)
	{
		// The shop form gets its close button here and all other buttons below.
		GameObject form = SimpleForm (AnimationForms.FORM_SHOP, MainPrefs.BUTTON_SHOP_X);
		store.textureCoinsEnable = Tex ("CoinsEnable");
		store.textureCoinsDisable = Tex ("CoinsDisable");
		store.textureDiamondsEnable = Tex ("DiamondsEnable");
		store.textureDiamondsDisable = Tex ("DiamondsDisable");

		GameObject hdd = Button3D (MainPrefs.BUTTON_SHOP_HARD_DRIVE, form);
		store.rendererHDD = hdd.GetComponent<Renderer> ();
		store.colliderHDD = hdd.GetComponent<Collider> ();
		// HDD, electricity, shelf and lamp show a fixed price from the ComponentsStore constants.
		// Desks, servers and books start with blank price and count texts.
		store.textButtonHDD = Tmp ("TM_Price_HDD", hdd, ComponentsStore.PRICE_HDD.ToString ());

		GameObject electricity = Button3D (MainPrefs.BUTTON_SHOP_ELECTRICITY, form);
		store.rendererElectricity = electricity.GetComponent<Renderer> ();
		store.colliderElectricity = electricity.GetComponent<Collider> ();
		store.textButtonElectricity = Tmp ("TM_Price_Electricity", electricity, ComponentsStore.PRICE_ELECTRICITY.ToString ());

		GameObject desk = Button3D (MainPrefs.BUTTON_SHOP_DESK, form);
		store.rendererDesks = desk.GetComponent<Renderer> ();
		store.colliderDesks = desk.GetComponent<Collider> ();
		store.textButtonDesks = Tmp ("TM_Price_Desk", desk);
		store.textDesksCount = Tmp ("TM_Count_Desks", desk);

		GameObject server = Button3D (MainPrefs.BUTTON_SHOP_SERVER, form);
		store.rendererServers = server.GetComponent<Renderer> ();
		store.colliderServers = server.GetComponent<Collider> ();
		store.textButtonServers = Tmp ("TM_Price_Server", server);
		store.textServersCount = Tmp ("TM_Count_Servers", server);

		GameObject shelf = Button3D (MainPrefs.BUTTON_SHOP_SHELF, form);
		store.rendererShelf = shelf.GetComponent<Renderer> ();
		store.colliderShelf = shelf.GetComponent<Collider> ();
		// This price text is not stored in any field; only the shelf's renderer and collider are
		// wired.
		Tmp ("TM_Price_Shelf", shelf, ComponentsStore.PRICE_SHELF.ToString ());

		GameObject books = Button3D (MainPrefs.BUTTON_SHOP_BOOKS, form);
		store.rendererBooks = books.GetComponent<Renderer> ();
		store.colliderBooks = books.GetComponent<Collider> ();
		store.textButtonBooks = Tmp ("TM_Price_Books", books);
		store.textBooksCount = Tmp ("TM_Count_Books", books);

		GameObject lamp = Button3D (MainPrefs.BUTTON_SHOP_LAMP, form);
		store.rendererLamp = lamp.GetComponent<Renderer> ();
		store.colliderLamp = lamp.GetComponent<Collider> ();
		Tmp ("TM_Price_Lamp", lamp, ComponentsStore.PRICE_LAMP.ToString ());
		// The lamp collider is shared with the hint hand, so both scripts refer to one object.
		hintsHand.colliderShopButtonLamp = store.colliderLamp;
		return form;
	}

	private GameObject MissionsForm (ComponentsMissions missions)
	{
		// The close, next and previous buttons go in through SimpleForm.
		GameObject form = SimpleForm (AnimationForms.FORM_MISSIONS, MainPrefs.BUTTON_MISSIONS_X,
			MainPrefs.BUTTON_MISSIONS_NEXT, MainPrefs.BUTTON_MISSIONS_PREVIOUS);
		// The sliding content carries the next and previous clips, each 0.25 s long, and the grid
		// layout that holds the mission panels.
		GameObject content = Obj (MainPrefs.SLIDER_CONTENT, form);
		Anim (content, "AnimationMissionsNext", 0.25f, false);
		Anim (content, "AnimationMissionsPrevious2", 0.25f, false);
		missions.content = content;
		missions.contentRectTransform = Add<RectTransform> (content);
		missions.gridLayout = Add<GridLayoutGroup> (content);
		missions.panel = Obj ("Panel_Missions", form);
		missions.panelRectTransform = Add<RectTransform> (missions.panel);
		missions.texturePoliceman = Tex ("IconPoliceman");
		missions.textureWaitress = Tex ("IconWaitress");
		missions.missionPanels = new Image[4];
		missions.missionIcons = new RawImage[4];
		missions.missionTexts = new Text[4];
		missions.missionNumbers = new Text[4];
		// Four mission panels, numbered from 1. Each panel holds an icon, a number and a text,
		// stored at the same index in their four arrays.
		for (int i = 0; i < 4; i++) {
			GameObject panel = Obj ("Mission_Panel_" + (i + 1), content);
			missions.missionPanels [i] = Add<Image> (panel);
			missions.missionIcons [i] = Add<RawImage> (Obj ("Mission_Icon_" + (i + 1), panel));
			missions.missionNumbers [i] = Add<Text> (Obj ("Mission_Number_" + (i + 1), panel));
			missions.missionTexts [i] = Add<Text> (Obj ("Mission_Text_" + (i + 1), panel));
		}
		return form;
	}

	private GameObject FriendsForm ()
	{
		// Only buttons; no component fields are wired for this form.
		return SimpleForm (AnimationForms.FORM_FRIENDS, MainPrefs.BUTTON_FRIENDS_X, MainPrefs.BUTTON_FB_INVITE,
			MainPrefs.BUTTON_STORY, MainPrefs.BUTTON_FB_LOGOUT);
	}

	private GameObject AchievementsForm (ComponentsStatistics statistics)
	{
		GameObject form = SimpleForm (AnimationForms.FORM_ACHIEVEMENTS, MainPrefs.BUTTON_ACHIEVEMENTS_X,
			MainPrefs.BUTTON_STATISTICS_ALL_CLICKS, MainPrefs.BUTTON_STATISTICS_ALL_LOGIN_TIME,
			MainPrefs.BUTTON_STATISTICS_ALL_COINS, MainPrefs.BUTTON_STATISTICS_ALL_DIAMONDS,
			MainPrefs.BUTTON_STATISTICS_BOX_OPENED, MainPrefs.BUTTON_STATISTICS_ALL_ACHIEVEMENTS);
		// These statistic texts are children of the form but not of the statistic buttons.
		statistics.textAllClicksCount = Tmp ("TM_All_Clicks", form);
		statistics.textAllLoginTimeCount = Tmp ("TM_Login_Time", form);
		statistics.textAllCoinsCount = Tmp ("TM_All_Coins", form);
		statistics.textAllDiamondsCount = Tmp ("TM_All_Diamonds", form);
		statistics.textBoxOpened = Tmp ("TM_Box_Opened", form);
		return form;
	}

	private GameObject AboutForm (GameAchievements achievements)
	{
		GameObject form = SimpleForm (AnimationForms.FORM_ABOUT, MainPrefs.BUTTON_ABOUT_X, MainPrefs.BUTTON_MORE_GAMES,
			MainPrefs.BUTTON_FACEBOOK, MainPrefs.BUTTON_GOOGLE_PLUS, MainPrefs.BUTTON_MY_BABY);
		// The Google Play entry is a Button3D. Its renderer is stored together with the two
		// textures, which mark logged in and logged out.
		GameObject gp = Button3D (MainPrefs.BUTTON_GP_LOGOUT, form);
		achievements.listItemGooglePlay = gp;
		achievements.rendererGooglePlay = gp.GetComponent<Renderer> ();
		achievements.textureGooglePlayLogin = Tex ("GooglePlayLogin");
		achievements.textureGooglePlayLogout = Tex ("GooglePlayLogout");
		return form;
	}

	private GameObject NewMissionForm (ComponentsNewMission newMission)
	{
		GameObject form = SimpleForm (AnimationForms.FORM_NEW_MISSION, MainPrefs.BUTTON_NEW_MISSION_X,
			MainPrefs.BUTTON_NEW_MISSION_START_SHARE);
		Tmp (MainPrefs.TEXT_MESH_MISSION_TEXT, form);
		// The start button is kept as an object, and two textures are provided for it.
		newMission.buttonStart = Button3D (MainPrefs.BUTTON_NEW_MISSION_START, form);
		newMission.enableButton = Tex ("ButtonStart");
		newMission.startOver = Tex ("ButtonStartOver");
		newMission.icon = Rend ("New_Mission_Icon", form);
		newMission.texturePoliceman = Tex ("IconPoliceman");
		newMission.textureWaitress = Tex ("IconWaitress");
		return form;
	}

	private GameObject HackerForm (ComponentsHackerName hackerName)
	{
		GameObject form = SimpleForm (AnimationForms.FORM_HACKER, MainPrefs.BUTTON_HACKER_LEVEL_X);
		// The name field that GameHost.Type can fill as "Input_Hacker_Name".
		hackerName.inputHackerName = Input ("Input_Hacker_Name", form);
		return form;
	}

	private GameObject PacksForm (string name, string close, string currency, string restorePanel)
	{
		// Six pack buttons named from the currency. For example, "Coins" gives
		// Item_Button_Coins_Free up to Item_Button_Coins_79_99.
		GameObject form = SimpleForm (name, close, "Item_Button_" + currency + "_Free", "Item_Button_" + currency + "_1_99",
			"Item_Button_" + currency + "_3_99", "Item_Button_" + currency + "_4_99", "Item_Button_" + currency + "_19_99",
			"Item_Button_" + currency + "_79_99");
		// The restore panel is a child of the form and holds the restore button. PurchaseForms
		// later finds the panel by this name.
		GameObject panel = Obj (restorePanel, form);
		// The same button name is created in both the coins and the diamonds forms, each copy on
		// its own slot.
		Button3D (MainPrefs.BUTTON_RESTORE_PURCHASES, panel);
		return form;
	}

	private GameObject MissionCompleteForm (ComponentsMissionComplete missionComplete)
	{
		GameObject form = SimpleForm (AnimationForms.FORM_MISSION_COMPLETE, MainPrefs.BUTTON_MISSION_COMPLETE,
			MainPrefs.BUTTON_MISSION_COMPLETE_SHARE);
		// Four root-style result texts with MainPrefs names, which no field here refers to. The
		// four bonus texts below are passed on as objects rather than as text components.
		Tmp (MainPrefs.TEXT_MESH_MISSION_COMPLETE_COINS, form);
		Tmp (MainPrefs.TEXT_MESH_MISSION_COMPLETE_DIAMONDS, form);
		Tmp (MainPrefs.TEXT_MESH_MISSION_COMPLETE_HDD, form);
		Tmp (MainPrefs.TEXT_MESH_MISSION_COMPLETE_ELECTRICITY, form);
		missionComplete.textBonusCoins = Tmp ("TM_Bonus_Coins", form).gameObject;
		missionComplete.textBonusDiamonds = Tmp ("TM_Bonus_Diamonds", form).gameObject;
		missionComplete.textBonusHDD = Tmp ("TM_Bonus_HDD", form).gameObject;
		missionComplete.textBonusElectricity = Tmp ("TM_Bonus_Electricity", form).gameObject;
		missionComplete.icon = Rend ("Mission_Complete_Icon", form);
		return form;
	}

	private GameObject AwayForm (ComponentsAway away)
	{
		// The form name is written out here rather than taken from AnimationForms.
		GameObject form = SimpleForm ("Form_Away", MainPrefs.BUTTON_AWAY_OK);
		away.textForm = Tmp ("TM_Away", form);
		return form;
	}

	private GameObject StoryForm (ComponentsStory story)
	{
		// Uses Form directly so that its single close button can be stored in the story component.
		GameObject form = Form (AnimationForms.FORM_STORY);
		story.buttonX = Button3D (MainPrefs.BUTTON_STORY_X, form);
		return form;
	}

	private GameObject BoxForm (ComponentsBoxGift box)
	{
		GameObject form = SimpleForm (AnimationForms.FORM_BOX, MainPrefs.BUTTON_BOX_X, MainPrefs.BUTTON_BOX_ACCEPT,
			MainPrefs.BUTTON_BOX_DOUBLE);
		// One renderer and one text show the reward. The four textures are what the reward icon
		// can display.
		box.rewardIcon = Rend ("Box_Reward_Icon", form);
		box.rewardText = Tmp ("TM_Box_Reward", form);
		box.coins = Tex ("RewardCoins");
		box.diamonds = Tex ("RewardDiamonds");
		box.electricity = Tex ("RewardElectricity");
		box.hdd = Tex ("RewardHDD");
		box.bonusPanel = Obj ("Box_Bonus_Panel", form);
		box.bonusText = Tmp ("TM_Box_Bonus", box.bonusPanel);
		return form;
	}

	private GameObject ChangeHackerForm (ComponentsChangeHacker changeHacker)
	{
		GameObject form = SimpleForm (AnimationForms.FORM_CHANGE_HACKER, MainPrefs.BUTTON_CHANGE_HACKER_X,
			MainPrefs.BUTTON_CHANGE_HACKER_NAME);
		// The buy button's renderer and collider are passed on so the price button's look and
		// tappability can be changed.
		GameObject buy = Button3D (MainPrefs.BUTTON_BUY_HACKER, form);
		changeHacker.buttonPrice = buy.GetComponent<Renderer> ();
		changeHacker.buttonPriceCollider = buy.GetComponent<Collider> ();
		changeHacker.textButtonPrice = Tmp ("TM_Hacker_Price", buy);
		changeHacker.textRequreLevel = Tmp ("TM_Hacker_Require_Level", form);
		changeHacker.hackerMeshBase = Rend ("Preview_Hacker_Mesh_Base", form);
		changeHacker.hackerMeshPunk = Rend ("Preview_Hacker_Mesh_Punk", form);
		changeHacker.texturePriceEnable = Tex ("PriceEnable");
		changeHacker.texturePriceDisable = Tex ("PriceDisable");
		changeHacker.texturePriceSelect = Tex ("PriceSelect");
		changeHacker.texturePriceSelected = Tex ("PriceSelected");
		// 22 textures, HackerSkin0 to HackerSkin21. Each named skin field takes a fixed index, and
		// the list items below use the same index order.
		Texture2D[] skins = Texs ("HackerSkin", 22);
		changeHacker.textureHackerDefault = skins [0];
		changeHacker.textureHackerBlondy = skins [1];
		changeHacker.textureHackerBusinessman05 = skins [2];
		changeHacker.textureHackerBusinessman03 = skins [3];
		changeHacker.textureHackerBusinessman01 = skins [4];
		changeHacker.textureHackerBeauty = skins [5];
		changeHacker.textureHackerBusinessman04 = skins [6];
		changeHacker.textureHackerSampleman = skins [7];
		changeHacker.textureHackerSheriff = skins [8];
		changeHacker.textureHackerBusinessman02 = skins [9];
		changeHacker.textureHackerBoss = skins [10];
		changeHacker.textureHackerPoliceman = skins [11];
		changeHacker.textureHackerPirate = skins [12];
		changeHacker.textureHackerSuspenders = skins [13];
		changeHacker.textureHackerBandit = skins [14];
		changeHacker.textureHackerBoxer02 = skins [15];
		changeHacker.textureHackerSwat = skins [16];
		changeHacker.textureHackerNurse = skins [17];
		changeHacker.textureHackerYellowGirl = skins [18];
		changeHacker.textureHackerPinkGirl = skins [19];
		changeHacker.textureHackerZorkaGirl = skins [20];
		changeHacker.textureHackerWaitressGirl = skins [21];
		GameObject list = Obj ("Hacker_List", form);
		// List items Hacker_Item_0 to Hacker_Item_21 are UI buttons, so GameHost.Tap fires their
		// onClick instead of a positional touch.
		for (int i = 0; i < skins.Length; i++) {
			GameObject item = Obj ("Hacker_Item_" + i, list);
			Add<RawImage> (item).texture = skins [i];
			// The scene's inspector hooks each list item to OnListItemClick with the item itself.
			Add<Button> (item).onClick.AddListener (() => changeHacker.OnListItemClick (item));
		}
		return form;
	}

	private GameObject GameCompleteForm (ComponentsGameComplete gameComplete)
	{
		GameObject form = SimpleForm (AnimationForms.FORM_GAME_COMPLETE, MainPrefs.BUTTON_GAME_COMPLETE_X,
			MainPrefs.BUTTON_GAME_COMPLETE_OK);
		gameComplete.textFormGameCompleteCount = Tmp ("TM_Form_Game_Complete_Count", form);
		gameComplete.textFormCongratulations = Tmp ("TM_Congratulations", form);
		return form;
	}

	private GameObject SkipMissionForm (ComponentsSkipMission skip)
	{
		GameObject form = SimpleForm (AnimationForms.FORM_SKIP_MISSION, MainPrefs.BUTTON_SKIP_MISSION_X);
		GameObject ok = Button3D (MainPrefs.BUTTON_SKIP_MISSION_OK, form);
		skip.rendererButtonOK = ok.GetComponent<Renderer> ();
		skip.textButtonOK = Tmp ("TM_Skip_Mission_OK", ok);
		skip.textLevel = Tmp ("TM_Skip_Mission_Level", form);
		skip.textDiamonds = Tmp ("TM_Skip_Mission_Diamonds", form);
		skip.textureButtonOK = Tex ("ButtonOK");
		skip.textureButtonBuy = Tex ("ButtonBuy");
		return form;
	}

	private GameObject CustomizeRoomForm (ComponentsCustomizeRoom customize, ButtonEvents buttonEvents)
	{
		GameObject form = SimpleForm (AnimationForms.FORM_CUSTOMIZE_ROOM, MainPrefs.BUTTON_CUSTOMIZE_ROOM_X);
		// Six named placeholder sprites for the customize buttons' states.
		customize.spriteButtonWithCoin = new Sprite { name = "WithCoin" };
		customize.spriteButtonWithCoinDisabled = new Sprite { name = "WithCoinDisabled" };
		customize.spriteButtonWithDiamond = new Sprite { name = "WithDiamond" };
		customize.spriteButtonWithDiamondDisabled = new Sprite { name = "WithDiamondDisabled" };
		customize.spriteButtonSelect = new Sprite { name = "Select" };
		customize.spriteButtonSelected = new Sprite { name = "Selected" };

		customize.materialWalls = new Material { name = "Walls" };
		// Each group gets a price array of the same length as its names. Group reads prices[i] for
		// every name, and index 0 shows the SELECT text instead of its price.
		Group (form, buttonEvents, new[] { MainPrefs.BUTTON_CUSTOMIZE_ROOM_WALL_DEFAULT, MainPrefs.BUTTON_CUSTOMIZE_ROOM_WALL_GRAY,
			MainPrefs.BUTTON_CUSTOMIZE_ROOM_WALL_BLUE, MainPrefs.BUTTON_CUSTOMIZE_ROOM_WALL_PINK,
			MainPrefs.BUTTON_CUSTOMIZE_ROOM_WALL_GREEN, MainPrefs.BUTTON_CUSTOMIZE_ROOM_WALL_YELLOW },
			new[] { 0, 100, 150, 200, 250, 300 }, out customize.WALLS_COLORS, out customize.imagesWalls, out customize.buttonsWalls, out customize.textsWalls);

		customize.materialFloor = new Material { name = "Floor" };
		Group (form, buttonEvents, new[] { MainPrefs.BUTTON_CUSTOMIZE_ROOM_FLOOR_DEFAULT, MainPrefs.BUTTON_CUSTOMIZE_ROOM_FLOOR_GRAY,
			MainPrefs.BUTTON_CUSTOMIZE_ROOM_FLOOR_BLUE, MainPrefs.BUTTON_CUSTOMIZE_ROOM_FLOOR_YELLOW,
			MainPrefs.BUTTON_CUSTOMIZE_ROOM_FLOOR_GREEN },
			new[] { 0, 100, 150, 200, 250 }, out customize.FLOOR_COLORS, out customize.imagesFloor, out customize.buttonsFloor, out customize.textsFloor);

		customize.materialServers = new Material { name = "Servers" };
		Group (form, buttonEvents, new[] { MainPrefs.BUTTON_CUSTOMIZE_ROOM_SERVERS_DEFAULT, MainPrefs.BUTTON_CUSTOMIZE_ROOM_SERVERS_BLACK,
			MainPrefs.BUTTON_CUSTOMIZE_ROOM_SERVERS_BLUE, MainPrefs.BUTTON_CUSTOMIZE_ROOM_SERVERS_PINK,
			MainPrefs.BUTTON_CUSTOMIZE_ROOM_SERVERS_GREEN, MainPrefs.BUTTON_CUSTOMIZE_ROOM_SERVERS_YELLOW },
			new[] { 0, 5, 8, 10, 12, 15 }, out customize.SERVERS_COLORS, out customize.imagesServers, out customize.buttonsServers, out customize.textsServers);

		customize.materialHackerDesk = new Material { name = "HackerDesk" };
		Group (form, buttonEvents, new[] { MainPrefs.BUTTON_CUSTOMIZE_ROOM_HACKER_DESK_DEFAULT, MainPrefs.BUTTON_CUSTOMIZE_ROOM_HACKER_DESK_BLACK,
			MainPrefs.BUTTON_CUSTOMIZE_ROOM_HACKER_DESK_BLUE, MainPrefs.BUTTON_CUSTOMIZE_ROOM_HACKER_DESK_PINK,
			MainPrefs.BUTTON_CUSTOMIZE_ROOM_HACKER_DESK_GREEN },
			new[] { 0, 120, 160, 200, 240 }, out customize.HACKER_DESK_COLORS, out customize.imagesHackerDesk, out customize.buttonsHackerDesk, out customize.textsHackerDesk);

		customize.materialHackerChair = new Material { name = "HackerChair" };
		// The chair group is the smallest, with three buttons priced 0, 6 and 9.
		Group (form, buttonEvents, new[] { MainPrefs.BUTTON_CUSTOMIZE_ROOM_HACKER_CHAIR_DEFAULT, MainPrefs.BUTTON_CUSTOMIZE_ROOM_HACKER_CHAIR_GRAY,
			MainPrefs.BUTTON_CUSTOMIZE_ROOM_HACKER_CHAIR_DARK_BLUE },
			new[] { 0, 6, 9 }, out customize.HACKER_CHAIR_COLORS, out customize.imagesHackerChair, out customize.buttonsHackerChair, out customize.textsHackerChair);
		return form;
	}

	/// <summary>
	/// Channels step linearly with the index. i = 0 gives (1, 0.5, 0, 1), i = 2 gives (0.7, 0.7,
	/// 0.4, 1), and i = 5, the largest used here, gives (0.25, 1, 1, 1), so every used channel
	/// stays within 0 to 1.
	/// </summary>
	private static Color[] Colors (int count)
	{
		Color[] colors = new Color[count];
		for (int i = 0; i < count; i++) {
			colors [i] = new Color (1f - i * 0.15f, 0.5f + i * 0.1f, i * 0.2f, 1f);
		}
		return colors;
	}

	/// <summary>One colour group: UI buttons whose labels hold their price, each tap sent to ButtonEvents.CanvasButtonAction.</summary>
	private void Group (GameObject form, ButtonEvents buttonEvents, string[] names, int[] prices,
		out Color[] colors, out Image[] images, out Button[] buttons, out Text[] texts)
	{
		// All four out arrays are sized by names.Length and filled at the same index.
		colors = Colors (names.Length);
		images = new Image[names.Length];
		buttons = new Button[names.Length];
		texts = new Text[names.Length];
		for (int i = 0; i < names.Length; i++) {
			// These are UI buttons with no collider and no slot. GameHost.Tap reaches them through
			// onClick.
			GameObject go = Obj (names [i], form);
			Anim (go, MainPrefs.ANIMATION_BUY_ITEM_FROM_CUSTOMIZE_ROOM, 1f, false);
			images [i] = Add<Image> (go);
			texts [i] = Add<Text> (go);
			// The first entry of every group is the default and is labelled with the SELECT text.
			// The rest show their price, so the walls group shows SELECT, 100, 150, 200, 250 and
			// 300.
			texts [i].text = i == 0 ? ComponentsCustomizeRoom.SELECT : prices [i].ToString ();
			buttons [i] = Add<Button> (go);
			// go is declared inside the loop, so each listener captures its own button object and
			// not the last one.
			buttons [i].onClick.AddListener (() => buttonEvents.CanvasButtonAction (go));
		}
	}

	private void PurchaseForms ()
	{
		// Both purchase forms are root objects created inactive, each with an email field, an
		// invalid-email text, and OK and close buttons.
		GameInAppPurchases purchases = Add<GameInAppPurchases> (Obj (MainPrefs.PURCHASES, null));
		purchases.formSavePurchases = Obj ("Form_Save_Purchases", null, false);
		purchases.inputSavePurchasesEmail = Input ("Input_Save_Purchases_Email", purchases.formSavePurchases);
		purchases.textSavePurchasesInvalidEmail = Tmp ("TM_Save_Purchases_Invalid", purchases.formSavePurchases);
		Button3D (MainPrefs.BUTTON_SAVE_PURCHASES_OK, purchases.formSavePurchases);
		Button3D (MainPrefs.BUTTON_SAVE_PURCHASES_X, purchases.formSavePurchases);

		purchases.formRestorePurchases = Obj ("Form_Restore_Purchases", null, false);
		purchases.inputRestorePurchasesEmail = Input ("Input_Restore_Purchases_Email", purchases.formRestorePurchases);
		purchases.textRestorePurchasesInvalidEmail = Tmp ("TM_Restore_Purchases_Invalid", purchases.formRestorePurchases);
		Button3D (MainPrefs.BUTTON_RESTORE_PURCHASES_OK, purchases.formRestorePurchases);
		Button3D (MainPrefs.BUTTON_RESTORE_PURCHASES_X, purchases.formRestorePurchases);

		// Depends on the forms array order and on PacksForm having made panels with these exact
		// names. If a panel is missing, FindIn returns null and that null is what gets stored.
		purchases.restorePurchasesPanelCoins = FindIn (main.forms [Main.FORM_COINS], "Restore_Panel_Coins");
		purchases.restorePurchasesPanelDiamonds = FindIn (main.forms [Main.FORM_DIAMONDS], "Restore_Panel_Diamonds");
		// The loading spinner starts inactive and carries its rotation script.
		purchases.loadingPurchases = Obj ("Loading_Purchases", null, false);
		Add<LoadingRotation> (purchases.loadingPurchases);
	}

	private void RobotForm (ComponentsRobot robot)
	{
		// The robot form is a root object created inactive, outside main.forms.
		robot.formRobot = Obj ("Form_Robot", null, false);
		robot.textQustion = Tmp ("TM_Robot_Question", robot.formRobot);
		robot.inputAnswer = Input ("Input_Robot_Answer", robot.formRobot);
		// The invalid-answer note starts inactive inside the form, so GameHost.Look leaves out its
		// fixed text until it is shown.
		robot.invalidAnswer = Obj ("Robot_Invalid_Answer", robot.formRobot, false);
		Add<TextMeshPro> (robot.invalidAnswer).text = "*Invalid answer";
		Button3D (MainPrefs.BUTTON_ROBOT_OK, robot.formRobot);
	}
}
