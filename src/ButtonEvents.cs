/*
 * Routes UI button presses to game actions. Both public methods are meant to be wired to button
 * events. They compare the button's name against MainPrefs constants and forward the press to the
 * matching subsystem reached through the shared Main component: opening and closing forms, store
 * and in-app purchases, video rewards, leaderboards, sharing and external links. The Main
 * reference is looked up once in Start, so it must run before any button is pressed. Closing a
 * form is usually just HideAllForms. Opening one hides all forms first and then shows the
 * requested one.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonEvents : MonoBehaviour
{
	/// <summary>
	/// Shared entry point to every subsystem this class drives. It stays null until Start runs, and
	/// any handler called before then throws a NullReferenceException on its first use.
	/// </summary>
	private Main main;

	public ButtonEvents ()
	{
	}

	void Start ()
	{
		// Finds the object named by MainPrefs.MAIN_CAMERA and takes its Main component. If that
		// object is missing or inactive, Find returns null and this line throws, leaving main
		// unset for every later button press.
		main = GameObject.Find (MainPrefs.MAIN_CAMERA).GetComponent<Main> ();
	}

	/// <summary>
	/// Handles the room-customization buttons, identified by the GameObject's name rather than a
	/// string argument. Each name maps to one item constant and one of five purchase groups: walls
	/// (6 options), floors (5), servers (6), hacker desk (5) and hacker chair (3). The button's own
	/// Animation component is passed along with the item, and it may be null if the button has
	/// none.
	/// </summary>
	public void CanvasButtonAction (GameObject gameObj)
	{
		// The click sound plays before any name is checked, so a press on a button whose name
		// matches none of the branches below still makes a sound but does nothing else.
		main.GetSounds ().Play (Sounds.BUTTON_CLICK, 0.3f);

		// An else-if chain, so at most one purchase runs per press. Matching is exact and
		// case-sensitive through string.Equals.
		if (gameObj.name.Equals (MainPrefs.BUTTON_CUSTOMIZE_ROOM_WALL_DEFAULT)) {
			main.GetComponentsCustomizeRoom ().BuyGroupItemWall (ComponentsCustomizeRoom.WALL_DEFAULT, gameObj.GetComponent<Animation> ());
		} else if (gameObj.name.Equals (MainPrefs.BUTTON_CUSTOMIZE_ROOM_WALL_GRAY)) {
			main.GetComponentsCustomizeRoom ().BuyGroupItemWall (ComponentsCustomizeRoom.WALL_GREY, gameObj.GetComponent<Animation> ());
		} else if (gameObj.name.Equals (MainPrefs.BUTTON_CUSTOMIZE_ROOM_WALL_BLUE)) {
			main.GetComponentsCustomizeRoom ().BuyGroupItemWall (ComponentsCustomizeRoom.WALL_BLUE, gameObj.GetComponent<Animation> ());
		} else if (gameObj.name.Equals (MainPrefs.BUTTON_CUSTOMIZE_ROOM_WALL_PINK)) {
			main.GetComponentsCustomizeRoom ().BuyGroupItemWall (ComponentsCustomizeRoom.WALL_PINK, gameObj.GetComponent<Animation> ());
		} else if (gameObj.name.Equals (MainPrefs.BUTTON_CUSTOMIZE_ROOM_WALL_GREEN)) {
			main.GetComponentsCustomizeRoom ().BuyGroupItemWall (ComponentsCustomizeRoom.WALL_GREEN, gameObj.GetComponent<Animation> ());
		} else if (gameObj.name.Equals (MainPrefs.BUTTON_CUSTOMIZE_ROOM_WALL_YELLOW)) {
			main.GetComponentsCustomizeRoom ().BuyGroupItemWall (ComponentsCustomizeRoom.WALL_YELLOW, gameObj.GetComponent<Animation> ());
		} else if (gameObj.name.Equals (MainPrefs.BUTTON_CUSTOMIZE_ROOM_FLOOR_DEFAULT)) {
			// Floor buttons go to BuyGroupItemFloor rather than the wall method. Each group has
			// its own buy method, so a new option must be added to the right group's branch set.
			main.GetComponentsCustomizeRoom ().BuyGroupItemFloor (ComponentsCustomizeRoom.FLOOR_DEFAULT, gameObj.GetComponent<Animation> ());
		} else if (gameObj.name.Equals (MainPrefs.BUTTON_CUSTOMIZE_ROOM_FLOOR_GRAY)) {
			main.GetComponentsCustomizeRoom ().BuyGroupItemFloor (ComponentsCustomizeRoom.FLOOR_GRAY, gameObj.GetComponent<Animation> ());
		} else if (gameObj.name.Equals (MainPrefs.BUTTON_CUSTOMIZE_ROOM_FLOOR_BLUE)) {
			main.GetComponentsCustomizeRoom ().BuyGroupItemFloor (ComponentsCustomizeRoom.FLOOR_BLUE, gameObj.GetComponent<Animation> ());
		} else if (gameObj.name.Equals (MainPrefs.BUTTON_CUSTOMIZE_ROOM_FLOOR_YELLOW)) {
			main.GetComponentsCustomizeRoom ().BuyGroupItemFloor (ComponentsCustomizeRoom.FLOOR_YELLOW, gameObj.GetComponent<Animation> ());
		} else if (gameObj.name.Equals (MainPrefs.BUTTON_CUSTOMIZE_ROOM_FLOOR_GREEN)) {
			main.GetComponentsCustomizeRoom ().BuyGroupItemFloor (ComponentsCustomizeRoom.FLOOR_GREEN, gameObj.GetComponent<Animation> ());
		} else if (gameObj.name.Equals (MainPrefs.BUTTON_CUSTOMIZE_ROOM_SERVERS_DEFAULT)) {
			// Server colours are routed to BuyGroupItemServers.
			main.GetComponentsCustomizeRoom ().BuyGroupItemServers (ComponentsCustomizeRoom.SERVERS_DEFAULT, gameObj.GetComponent<Animation> ());
		} else if (gameObj.name.Equals (MainPrefs.BUTTON_CUSTOMIZE_ROOM_SERVERS_BLACK)) {
			main.GetComponentsCustomizeRoom ().BuyGroupItemServers (ComponentsCustomizeRoom.SERVERS_BLACK, gameObj.GetComponent<Animation> ());
		} else if (gameObj.name.Equals (MainPrefs.BUTTON_CUSTOMIZE_ROOM_SERVERS_BLUE)) {
			main.GetComponentsCustomizeRoom ().BuyGroupItemServers (ComponentsCustomizeRoom.SERVERS_BLUE, gameObj.GetComponent<Animation> ());
		} else if (gameObj.name.Equals (MainPrefs.BUTTON_CUSTOMIZE_ROOM_SERVERS_PINK)) {
			main.GetComponentsCustomizeRoom ().BuyGroupItemServers (ComponentsCustomizeRoom.SERVERS_PINK, gameObj.GetComponent<Animation> ());
		} else if (gameObj.name.Equals (MainPrefs.BUTTON_CUSTOMIZE_ROOM_SERVERS_GREEN)) {
			main.GetComponentsCustomizeRoom ().BuyGroupItemServers (ComponentsCustomizeRoom.SERVERS_GREEN, gameObj.GetComponent<Animation> ());
		} else if (gameObj.name.Equals (MainPrefs.BUTTON_CUSTOMIZE_ROOM_SERVERS_YELLOW)) {
			main.GetComponentsCustomizeRoom ().BuyGroupItemServers (ComponentsCustomizeRoom.SERVERS_YELLOW, gameObj.GetComponent<Animation> ());
		} else if (gameObj.name.Equals (MainPrefs.BUTTON_CUSTOMIZE_ROOM_HACKER_DESK_DEFAULT)) {
			// Desk options use BuyGroupItemHackerDesk. The desk group has no gray or yellow option
			// in this chain.
			main.GetComponentsCustomizeRoom ().BuyGroupItemHackerDesk (ComponentsCustomizeRoom.HACKER_DESK_DEFAULT, gameObj.GetComponent<Animation> ());
		} else if (gameObj.name.Equals (MainPrefs.BUTTON_CUSTOMIZE_ROOM_HACKER_DESK_BLACK)) {
			main.GetComponentsCustomizeRoom ().BuyGroupItemHackerDesk (ComponentsCustomizeRoom.HACKER_DESK_BLACK, gameObj.GetComponent<Animation> ());
		} else if (gameObj.name.Equals (MainPrefs.BUTTON_CUSTOMIZE_ROOM_HACKER_DESK_BLUE)) {
			main.GetComponentsCustomizeRoom ().BuyGroupItemHackerDesk (ComponentsCustomizeRoom.HACKER_DESK_BLUE, gameObj.GetComponent<Animation> ());
		} else if (gameObj.name.Equals (MainPrefs.BUTTON_CUSTOMIZE_ROOM_HACKER_DESK_PINK)) {
			main.GetComponentsCustomizeRoom ().BuyGroupItemHackerDesk (ComponentsCustomizeRoom.HACKER_DESK_PINK, gameObj.GetComponent<Animation> ());
		} else if (gameObj.name.Equals (MainPrefs.BUTTON_CUSTOMIZE_ROOM_HACKER_DESK_GREEN)) {
			main.GetComponentsCustomizeRoom ().BuyGroupItemHackerDesk (ComponentsCustomizeRoom.HACKER_DESK_GREEN, gameObj.GetComponent<Animation> ());
		} else if (gameObj.name.Equals (MainPrefs.BUTTON_CUSTOMIZE_ROOM_HACKER_CHAIR_DEFAULT)) {
			// Chair options are handled last and are limited to default, gray and dark blue.
			main.GetComponentsCustomizeRoom ().BuyGroupItemHackerChair (ComponentsCustomizeRoom.HACKER_CHAIR_DEFAULT, gameObj.GetComponent<Animation> ());
		} else if (gameObj.name.Equals (MainPrefs.BUTTON_CUSTOMIZE_ROOM_HACKER_CHAIR_GRAY)) {
			main.GetComponentsCustomizeRoom ().BuyGroupItemHackerChair (ComponentsCustomizeRoom.HACKER_CHAIR_GRAY, gameObj.GetComponent<Animation> ());
		} else if (gameObj.name.Equals (MainPrefs.BUTTON_CUSTOMIZE_ROOM_HACKER_CHAIR_DARK_BLUE)) {
			main.GetComponentsCustomizeRoom ().BuyGroupItemHackerChair (ComponentsCustomizeRoom.HACKER_CHAIR_DARK_BLUE, gameObj.GetComponent<Animation> ());
		}
	}

	/// <summary>
	/// Handles every other button by its name string. Unlike CanvasButtonAction, it plays no click
	/// sound and uses a series of independent if statements rather than else-if. Every comparison
	/// runs on each call, and if two MainPrefs constants ever held the same string, both actions
	/// would fire in order. A name that matches nothing is silently ignored.
	/// </summary>
	public void ButtonAction (string buttonName)
	{
		// Branches that open a form follow the same pattern: HideAllForms first, then ShowForm
		// with a Main.FORM_* constant.
		if (buttonName.Equals (MainPrefs.BUTTON_HDD)) {
			main.HideAllForms ();
			main.ShowForm (Main.FORM_HDD);
		}
		// The _X buttons close their form by hiding all forms, not just their own.
		if (buttonName.Equals (MainPrefs.BUTTON_HDD_X)) {
			main.HideAllForms ();
		}

		if (buttonName.Equals (MainPrefs.BUTTON_ELECTRICITY)) {
			main.HideAllForms ();		
			main.ShowForm (Main.FORM_ELECTRICITY);
		}
		if (buttonName.Equals (MainPrefs.BUTTON_ELECTRICITY_X)) {
			main.HideAllForms ();
		}

		// This branch and BUTTON_SHOP further down both open FORM_SHOP. Only BUTTON_SHOP also
		// advances the hand hints.
		if (buttonName.Equals (MainPrefs.BUTTON_GO_TO_SHOP)) {
			main.HideAllForms ();
			main.ShowForm (Main.FORM_SHOP);
		}

		if (buttonName.Equals (MainPrefs.BUTTON_CUSTOMIZE_ROOM_X)) {
			main.HideAllForms ();
		}
		if (buttonName.Equals (MainPrefs.BUTTON_CUSTOMIZE_ROOM)) {
			main.HideAllForms ();
			main.ShowForm (Main.FORM_CUSTOMIZE_ROOM);
		}

		if (buttonName.Equals (MainPrefs.BUTTON_VIDEO_REWARD_X)) {
			main.HideAllForms ();
		}

		// Forms are hidden before the reward video starts, so the video-reward form is already
		// closed when PlayVideoAndWin runs.
		if (buttonName.Equals (MainPrefs.BUTTON_VIDEO_REWARD_OK)) {
			main.HideAllForms ();
			main.GetRandomBonusItem ().PlayVideoAndWin ();
		}

		// Opening the skip-mission form does not hide other forms first. OpenForm is called
		// directly on the skip-mission component.
		if (buttonName.Equals (MainPrefs.BUTTON_DIAMONDS_SKIP_MISSION)) {
			main.GetComponentsSkipMission ().OpenForm ();
		}
		if (buttonName.Equals (MainPrefs.BUTTON_SKIP_MISSION_X)) {
			main.HideAllForms ();
		}
		// The OK button defers to ClickOKorBUY, which decides the outcome itself. No form is
		// hidden here.
		if (buttonName.Equals (MainPrefs.BUTTON_SKIP_MISSION_OK)) {
			main.GetComponentsSkipMission ().ClickOKorBUY ();
		}

		if (buttonName.Equals (MainPrefs.BUTTON_GAME_COMPLETE)) {
			main.HideAllForms ();
			main.ShowForm (Main.FORM_GAME_COMPLETE);
		}
		if (buttonName.Equals (MainPrefs.BUTTON_GAME_COMPLETE_X)) {
			main.HideAllForms ();
		}
		// The OK button on the game-complete form hands off to HighScore without closing any form
		// in this method.
		if (buttonName.Equals (MainPrefs.BUTTON_GAME_COMPLETE_OK)) {
			main.GetComponentsGameComplete ().HighScore ();
		}

		// Resetting the game after completion is delegated to ResetGameComplete. Nothing else is
		// touched here.
		if (buttonName.Equals (MainPrefs.BUTTON_START_OVER_OK)) {
			main.GetComponentsGameComplete ().ResetGameComplete ();
		}
		if (buttonName.Equals (MainPrefs.BUTTON_START_OVER_X)) {
			main.HideAllForms ();
		}

		if (buttonName.Equals (MainPrefs.BUTTON_HACKER_CLOTHES)) {
			main.HideAllForms ();
			main.ShowForm (Main.FORM_CHANGE_HACKER);
		}

		if (buttonName.Equals (MainPrefs.BUTTON_CHANGE_HACKER_X)) {
			main.HideAllForms ();
		}

		// Buying a hacker outfit is delegated to the change-hacker component. The form stays as it
		// is.
		if (buttonName.Equals (MainPrefs.BUTTON_BUY_HACKER)) {
			main.GetComponentsChangeHacker ().Buy ();
		}

		// The robot form's OK button leaves closing the form to HideFormIfAnswerIsCorrect, which
		// checks the answer.
		if (buttonName.Equals (MainPrefs.BUTTON_ROBOT_OK)) {
			main.GetComponentsRobot ().HideFormIfAnswerIsCorrect ();
		}

		if (buttonName.Equals (MainPrefs.BUTTON_BOX_GIFT_TAP)) {
			main.GetComponentsBoxGift ().OpenTheBox ();
		}
		// The close button and the accept button of the gift box do the same thing: hide all
		// forms.
		if (buttonName.Equals (MainPrefs.BUTTON_BOX_X) ||
		    buttonName.Equals (MainPrefs.BUTTON_BOX_ACCEPT)) {
			main.HideAllForms ();
		}
		// Doubling the box reward needs a video. Type is assigned only after ShowVideo reports
		// true, so the reward kind is recorded only when a video starts. When no video is
		// available, a hint is shown and Type keeps its previous value.
		if (buttonName.Equals (MainPrefs.BUTTON_BOX_DOUBLE)) {
			if (main.GetVideoAd ().ShowVideo ()) {
				main.GetVideoAd ().Type = VideoAdShow.VIDEO_BOX_DOUBLE_REWARD;
			} else {
				main.ShowHint (Hint.TYPE_NO_VIDEO);
			}				
		}

		if (buttonName.Equals (MainPrefs.BUTTON_HELP_DICTIONARY)) {
			main.HideAllForms ();
			main.ShowForm (Main.FORM_DICTIONARY);
		}

		if (buttonName.Equals (MainPrefs.BUTTON_HELP_DICTIONARY_X)) {
			main.HideAllForms ();
		}

		// Both the X and the No buttons of the exit dialog just dismiss it. Only Yes reaches the
		// save-and-quit path.
		if (buttonName.Equals (MainPrefs.BUTTON_EXIT_X) ||
		    buttonName.Equals (MainPrefs.BUTTON_EXIT_NO)) {
			main.HideAllForms ();
		}
		if (buttonName.Equals (MainPrefs.BUTTON_EXIT_YES)) {
			// Quitting goes through the save-progress component, which prepares the quit, and is
			// not done directly here.
			main.GetSaveProgress ().PrepareForApplicationQuit ();
		}

		if (buttonName.Equals (MainPrefs.BUTTON_RATING)) {
			main.HideAllForms ();
			main.ShowForm (Main.FORM_RATING);
		}

		if (buttonName.Equals (MainPrefs.BUTTON_RATING_X)) {
			main.HideAllForms ();
		}

		// The rating button is hidden before the store page opens, with true passed to
		// HideRatingButton. The forms are also hidden before the app may lose focus to the
		// browser.
		if (buttonName.Equals (MainPrefs.BUTTON_RATING_OK)) {
			main.GetComponentsRating ().HideRatingButton (true);
			main.HideAllForms ();				
			Application.OpenURL (MainPrefs.URL_RATE);
		}

		// The interstitial ad is requested before the forms are hidden.
		if (buttonName.Equals (MainPrefs.BUTTON_AWAY_OK)) {
			main.GetInterstitialAd ().ShowInterstitial ();
			main.HideAllForms ();
		}

		// Tapping the bonus item opens the video-reward form. Its OK button, handled above, then
		// starts the video.
		if (buttonName.Equals (MainPrefs.BONUS_ITEM)) {
			main.HideAllForms ();
			main.ShowForm (Main.FORM_VIDEO_REWARD);
		}

		// Two different buttons, the level display and the change-name button, open the same
		// hacker form.
		if (buttonName.Equals (MainPrefs.BUTTON_HACKER_LEVEL) ||
		    buttonName.Equals (MainPrefs.BUTTON_CHANGE_HACKER_NAME)) {
			main.HideAllForms ();
			main.ShowForm (Main.FORM_HACKER);
		}

		if (buttonName.Equals (MainPrefs.BUTTON_HACKER_LEVEL_X)) {
			main.HideAllForms ();
		}

		// Step one of a hand-hint chain. Opening the shop hides the shop-button hint and points to
		// the desk. The desk branch then points to the shop's X, and the X branch points to the
		// hacker. Reordering these calls or removing one would break the chain.
		if (buttonName.Equals (MainPrefs.BUTTON_SHOP)) {
			main.HideAllForms ();
			main.ShowForm (Main.FORM_SHOP);
			main.GetAnimationsHintsHands ().HideHint (AnimationsHintsHand.HINT_SHOP_BUTTON);
			main.GetAnimationsHintsHands ().ShowHandHintShopDesk ();
		}

		if (buttonName.Equals (MainPrefs.BUTTON_SHOP_X)) {
            // Closing the shop hides its X hint and shows the hacker hint before hiding forms,
            // which is the last step of the hint chain.
            main.GetAnimationsHintsHands().HideHint(AnimationsHintsHand.HINT_SHOP_BUTTON_X);
			main.GetAnimationsHintsHands ().ShowHandHintHacker ();
			main.HideAllForms ();
		}

		// The store buttons call the store component directly and leave the shop form open, so
		// several items can be bought in a row.
		if (buttonName.Equals (MainPrefs.BUTTON_SHOP_HARD_DRIVE)) {
			main.GetComponentsStore ().BuyHDD ();
		}
		if (buttonName.Equals (MainPrefs.BUTTON_SHOP_ELECTRICITY)) {
			main.GetComponentsStore ().BuyElectricity ();
		}

		if (buttonName.Equals (MainPrefs.BUTTON_SHOP_DESK)) {
            // The desk hint is cleared and the X hint is shown before BuyDesk runs, so the hints
            // advance whether or not the purchase succeeds.
            main.GetAnimationsHintsHands().HideHint(AnimationsHintsHand.HINT_SHOP_BUTTON_DESK);
			main.GetAnimationsHintsHands ().ShowHandHintShopX ();
			main.GetComponentsStore ().BuyDesk ();
		}

		if (buttonName.Equals (MainPrefs.BUTTON_SHOP_SERVER)) {
			main.GetComponentsStore ().BuyServers ();
		}
		if (buttonName.Equals (MainPrefs.BUTTON_SHOP_SHELF)) {
			main.GetComponentsStore ().BuyShelf ();
		}
		if (buttonName.Equals (MainPrefs.BUTTON_SHOP_BOOKS)) {
			main.GetComponentsStore ().BuyBooks ();
		}
		if (buttonName.Equals (MainPrefs.BUTTON_SHOP_LAMP)) {
			main.GetComponentsStore ().BuyLamp ();
		}

		// The story form's X button leads to the friends form, not back to the game.
		// BUTTON_STORY_X_FIRST_TIME, below, only closes the form.
		if (buttonName.Equals (MainPrefs.BUTTON_FRIENDS) ||
		    buttonName.Equals (MainPrefs.BUTTON_STORY_X)) {
			main.HideAllForms ();
			main.ShowForm (Main.FORM_FRIENDS);
		}

		if (buttonName.Equals (MainPrefs.BUTTON_FRIENDS_X)) {
			main.HideAllForms ();
		}

		// Opens a share page in the system browser with a fixed, pre-encoded message appended as
		// the val query value. The app gets no result back from the share.
		if (buttonName.Equals (MainPrefs.BUTTON_FB_INVITE)) {
			string fb_app_name = "Install%20this%20awesome%20Hacker%20game%20on%20the%20App%20Store%20and%20become%20the%20best%20hacker%20in%20the%20world%20:)";	
			Application.OpenURL ("http://m.facebook.com/sharer.php?u=http://share.example/hacker/fb_share_android.php?val=" + fb_app_name);
		}

		if (buttonName.Equals (MainPrefs.BUTTON_STORY)) {			
			main.HideAllForms ();
			main.ShowForm (Main.FORM_STORY);
		}

		if (buttonName.Equals (MainPrefs.BUTTON_STORY_X_FIRST_TIME)) {			
			main.HideAllForms ();
		}

		// Tapping either character opens the new-mission form.
		if (buttonName.Equals (MainPrefs.POLICEMAN) ||
		    buttonName.Equals (MainPrefs.WAITRESS)) {
			main.HideAllForms ();
			main.ShowForm (Main.FORM_NEW_MISSION);
		}

		if (buttonName.Equals (MainPrefs.BUTTON_NEW_MISSION_X)) {
			main.HideAllForms ();
		}

		// StartNewMission gets true. No form is hidden here, so any closing is left to that
		// method.
		if (buttonName.Equals (MainPrefs.BUTTON_NEW_MISSION_START)) {
			main.GetComponentsNewMission ().StartNewMission (true);
		}

		// Same share mechanism as the invite button, with a different fixed message. Pressing it
		// does not start the mission.
		if (buttonName.Equals (MainPrefs.BUTTON_NEW_MISSION_START_SHARE)) {
			string fb_app_name = "I'm%20starting%20a%20new%20mission." +
				"%20If%20you%20think%20you%20are%20better%20hacker%20then%20me,%20click%20to%20beat%20my%20score!";	
			Application.OpenURL ("http://m.facebook.com/sharer.php?u=http://share.example/hacker/fb_share_android.php?val=" + fb_app_name);
		}

		if (buttonName.Equals (MainPrefs.BUTTON_MISSION_COMPLETE)) {
			main.HideAllForms ();
		}
		if (buttonName.Equals (MainPrefs.BUTTON_MISSION_COMPLETE_SHARE)) {
			// The player's current Level is concatenated into the message without further
			// encoding. For example, level 7 puts "mission%207!" into the text.
			string fb_app_name = "I%20have%20succesfuly%20complete%20the%20mission%20" + main.GetPlayer ().Level + "!%20I%20am%20a%20big%20hacker!";	
			Application.OpenURL ("http://m.facebook.com/sharer.php?u=http://share.example/hacker/fb_share_ios.php?val=" + fb_app_name);
		}

		if (buttonName.Equals (MainPrefs.BUTTON_MISSIONS)) {
			main.HideAllForms ();
			main.ShowForm (Main.FORM_MISSIONS);
		}
		if (buttonName.Equals (MainPrefs.BUTTON_MISSIONS_X)) {
			main.HideAllForms ();
		}
			
		// NextMissions gets true and PreviousMissions takes no argument. Paging and its bounds are
		// handled by the missions component.
		if (buttonName.Equals (MainPrefs.BUTTON_MISSIONS_NEXT)) {
			main.GetComponentsMissions ().NextMissions (true);
		}
		if (buttonName.Equals (MainPrefs.BUTTON_MISSIONS_PREVIOUS)) {
			main.GetComponentsMissions ().PreviousMissions ();
		}

		if (buttonName.Equals (MainPrefs.BUTTON_COINS)) {
			main.HideAllForms ();
			main.ShowForm (Main.FORM_COINS);
		}
		if (buttonName.Equals (MainPrefs.BUTTON_COINS_X)) {
			main.HideAllForms ();
		}
		// Free coins use the same video pattern as the box double: Type is set to VIDEO_WIN_COINS
		// only after ShowVideo returns true, and otherwise a no-video hint is shown.
		if (buttonName.Equals (MainPrefs.BUY_COINS_FREE)) {
			if (main.GetVideoAd ().ShowVideo ()) {
				main.GetVideoAd ().Type = VideoAdShow.VIDEO_WIN_COINS;
			} else {
				main.ShowHint (Hint.TYPE_NO_VIDEO);
			}				
		}

		// Each coin button maps one-to-one to an item constant passed to Purchase. The forms stay
		// open while the purchase proceeds.
		if (buttonName.Equals (MainPrefs.BUY_COINS_1_99)) {		
			main.GetGameInAppPurchases ().Purchase (GameInAppPurchases.ITEM_300_COINS);
		}
		if (buttonName.Equals (MainPrefs.BUY_DOUBLE_COINS_3_99)) {		
			main.GetGameInAppPurchases ().Purchase (GameInAppPurchases.ITEM_X2_COINS);
		}
		if (buttonName.Equals (MainPrefs.BUY_COINS_4_99)) {		
			main.GetGameInAppPurchases ().Purchase (GameInAppPurchases.ITEM_1200_COINS);
		}
		if (buttonName.Equals (MainPrefs.BUY_COINS_19_99)) {		
			main.GetGameInAppPurchases ().Purchase (GameInAppPurchases.ITEM_5000_COINS);
		}
		if (buttonName.Equals (MainPrefs.BUY_COINS_79_99)) {		
			main.GetGameInAppPurchases ().Purchase (GameInAppPurchases.ITEM_20000_COINS);
		}

		// Restore purchases hides all forms and then shows its own form through GameInAppPurchases
		// rather than Main.ShowForm. Its X button therefore closes it with
		// HideFormRestorePurchases.
		if (buttonName.Equals (MainPrefs.BUTTON_RESTORE_PURCHASES)) {
			main.HideAllForms ();
			main.GetGameInAppPurchases ().ShowFormRestorePurchases ();
		}
		if (buttonName.Equals (MainPrefs.BUTTON_RESTORE_PURCHASES_X)) {			
			main.GetGameInAppPurchases ().HideFormRestorePurchases ();
		}
		// The typed email is validated first. On success the form closes and the restore coroutine
		// starts. On failure the form stays open and an invalid-address message is written into
		// its text field, so the user can correct the input.
		if (buttonName.Equals (MainPrefs.BUTTON_RESTORE_PURCHASES_OK)) {
			if (EmailValidator.ValidateEmailAddress (main.GetGameInAppPurchases ().inputRestorePurchasesEmail.text)) {
				main.GetGameInAppPurchases ().HideFormRestorePurchases ();
				main.GetGameInAppPurchases ().StartCarotineSendRestoreTimesToServer ();
			} else {
				main.GetGameInAppPurchases ().textRestorePurchasesInvalidEmail.text = GameInAppPurchases.TEXT_INVALID_EMAIL_ADDRESS;
			}
		}

		if (buttonName.Equals (MainPrefs.BUTTON_SAVE_PURCHASES_X)) {
			main.GetGameInAppPurchases ().HideFormSavePurchases ();
		}
		// Same validation flow as restore: a valid email closes the save form and continues the
		// pending purchase, and an invalid one only shows the error text.
		if (buttonName.Equals (MainPrefs.BUTTON_SAVE_PURCHASES_OK)) {
			if (EmailValidator.ValidateEmailAddress (main.GetGameInAppPurchases ().inputSavePurchasesEmail.text)) {
				main.GetGameInAppPurchases ().HideFormSavePurchases ();
				main.GetGameInAppPurchases ().UserEnterEmailAndMakePurchase ();
			} else {				
				main.GetGameInAppPurchases ().textSavePurchasesInvalidEmail.text = GameInAppPurchases.TEXT_INVALID_EMAIL_ADDRESS;
			}
		}

		if (buttonName.Equals (MainPrefs.BUTTON_DIAMONDS)) {
			main.HideAllForms ();
			main.ShowForm (Main.FORM_DIAMONDS);
		}
		if (buttonName.Equals (MainPrefs.BUTTON_DIAMONDS_X)) {
			main.HideAllForms ();
		}
		// Free diamonds follow the video pattern, with VIDEO_WIN_DIAMONDS recorded only when a
		// video actually starts.
		if (buttonName.Equals (MainPrefs.BUY_DIAMONDS_FREE)) {
			if (main.GetVideoAd ().ShowVideo ()) {
				main.GetVideoAd ().Type = VideoAdShow.VIDEO_WIN_DIAMONDS;
			} else {
				main.ShowHint (Hint.TYPE_NO_VIDEO);
			}				
		}

		// The diamond packs mirror the coin packs, with one item constant per button.
		if (buttonName.Equals (MainPrefs.BUY_DIAMONDS_1_99)) {		
			main.GetGameInAppPurchases ().Purchase (GameInAppPurchases.ITEM_60_DIAMONDS);
		}
		if (buttonName.Equals (MainPrefs.BUY_DOUBLE_DIAMONDS_3_99)) {		
			main.GetGameInAppPurchases ().Purchase (GameInAppPurchases.ITEM_X2_DIAMONDS);
		}
		if (buttonName.Equals (MainPrefs.BUY_DIAMONDS_4_99)) {		
			main.GetGameInAppPurchases ().Purchase (GameInAppPurchases.ITEM_100_DIAMONDS);
		}
		if (buttonName.Equals (MainPrefs.BUY_DIAMONDS_19_99)) {		
			main.GetGameInAppPurchases ().Purchase (GameInAppPurchases.ITEM_500_DIAMONDS);
		}
		if (buttonName.Equals (MainPrefs.BUY_DIAMONDS_79_99)) {		
			main.GetGameInAppPurchases ().Purchase (GameInAppPurchases.ITEM_2000_DIAMONDS);
		}

		if (buttonName.Equals (MainPrefs.BUTTON_ACHIEVEMENTS)) {
			main.HideAllForms ();
			main.ShowForm (Main.FORM_ACHIEVEMENTS);
		}
		if (buttonName.Equals (MainPrefs.BUTTON_ACHIEVEMENTS_X)) {
			main.HideAllForms ();
		}

		// Each statistics button reports all five scores, and the last call decides which
		// leaderboard is opened. The board that matches the pressed button is always reported
		// last, with ReportScoreAndShowLeaderboard, so the board shown already includes that
		// button's score.
		if (buttonName.Equals (MainPrefs.BUTTON_STATISTICS_ALL_CLICKS)) {
			// The login time is narrowed by the (int) cast, which drops any fractional part; for
			// example, 12.9 seconds is reported as 12.
			int currentLogInTimePerSecons = (int)main.GetComponentsStatistics ().GetCurrentLogInTimeForLeaderboard ();
			main.GetGameAchievements ().ReportScore (currentLogInTimePerSecons, "YOUR_LEADERBOARD_ID_LOG_IN_TIME");
			main.GetGameAchievements ().ReportScore (main.GetPlayer ().StatisticsAllCoinsCount, "YOUR_LEADERBOARD_ID_ALL_COINS");
			main.GetGameAchievements ().ReportScore (main.GetPlayer ().StatisticsAllDiamondsCount, "YOUR_LEADERBOARD_ID_ALL_DIAMONDS");
			main.GetGameAchievements ().ReportScore (main.GetPlayer ().StatisticsBoxOpenedCount, "YOUR_LEADERBOARD_ID_BOX_OPENED");
			main.GetGameAchievements ().ReportScoreAndShowLeaderboard (main.GetPlayer ().StatisticsAllClicksCount, "YOUR_LEADERBOARD_ID_ALL_CLICKS");
		}

		// Login-time board: the other four scores are reported first, then login time is reported
		// and shown.
		if (buttonName.Equals (MainPrefs.BUTTON_STATISTICS_ALL_LOGIN_TIME)) {
			main.GetGameAchievements ().ReportScore (main.GetPlayer ().StatisticsAllClicksCount, "YOUR_LEADERBOARD_ID_ALL_CLICKS");
			main.GetGameAchievements ().ReportScore (main.GetPlayer ().StatisticsAllCoinsCount, "YOUR_LEADERBOARD_ID_ALL_COINS");
			main.GetGameAchievements ().ReportScore (main.GetPlayer ().StatisticsAllDiamondsCount, "YOUR_LEADERBOARD_ID_ALL_DIAMONDS");
			main.GetGameAchievements ().ReportScore (main.GetPlayer ().StatisticsBoxOpenedCount, "YOUR_LEADERBOARD_ID_BOX_OPENED");
			int currentLogInTimePerSecons = (int)main.GetComponentsStatistics ().GetCurrentLogInTimeForLeaderboard ();
			main.GetGameAchievements ().ReportScoreAndShowLeaderboard (currentLogInTimePerSecons, "YOUR_LEADERBOARD_ID_LOG_IN_TIME");
		}

		// Coins board: clicks, login time, diamonds and boxes are reported first, then coins are
		// reported and shown.
		if (buttonName.Equals (MainPrefs.BUTTON_STATISTICS_ALL_COINS)) {
			main.GetGameAchievements ().ReportScore (main.GetPlayer ().StatisticsAllClicksCount, "YOUR_LEADERBOARD_ID_ALL_CLICKS");
			int currentLogInTimePerSecons = (int)main.GetComponentsStatistics ().GetCurrentLogInTimeForLeaderboard ();
			main.GetGameAchievements ().ReportScore (currentLogInTimePerSecons, "YOUR_LEADERBOARD_ID_LOG_IN_TIME");
			main.GetGameAchievements ().ReportScore (main.GetPlayer ().StatisticsAllDiamondsCount, "YOUR_LEADERBOARD_ID_ALL_DIAMONDS");
			main.GetGameAchievements ().ReportScore (main.GetPlayer ().StatisticsBoxOpenedCount, "YOUR_LEADERBOARD_ID_BOX_OPENED");
			main.GetGameAchievements ().ReportScoreAndShowLeaderboard (main.GetPlayer ().StatisticsAllCoinsCount, "YOUR_LEADERBOARD_ID_ALL_COINS");
		}

		// Diamonds board, built the same way with diamonds reported and shown last.
		if (buttonName.Equals (MainPrefs.BUTTON_STATISTICS_ALL_DIAMONDS)) {
			main.GetGameAchievements ().ReportScore (main.GetPlayer ().StatisticsAllClicksCount, "YOUR_LEADERBOARD_ID_ALL_CLICKS");
			int currentLogInTimePerSecons = (int)main.GetComponentsStatistics ().GetCurrentLogInTimeForLeaderboard ();
			main.GetGameAchievements ().ReportScore (currentLogInTimePerSecons, "YOUR_LEADERBOARD_ID_LOG_IN_TIME");
			main.GetGameAchievements ().ReportScore (main.GetPlayer ().StatisticsAllCoinsCount, "YOUR_LEADERBOARD_ID_ALL_COINS");
			main.GetGameAchievements ().ReportScore (main.GetPlayer ().StatisticsBoxOpenedCount, "YOUR_LEADERBOARD_ID_BOX_OPENED");
			main.GetGameAchievements ().ReportScoreAndShowLeaderboard (main.GetPlayer ().StatisticsAllDiamondsCount, "YOUR_LEADERBOARD_ID_ALL_DIAMONDS");
		}

		// Unlike the other statistics buttons, this one only opens the achievements view and
		// reports no scores.
		if (buttonName.Equals (MainPrefs.BUTTON_STATISTICS_ALL_ACHIEVEMENTS)) {
			main.GetGameAchievements ().ShowAchievements ();
		}

		// Boxes-opened board, built the same way with the box count reported and shown last.
		if (buttonName.Equals (MainPrefs.BUTTON_STATISTICS_BOX_OPENED)) {
			main.GetGameAchievements ().ReportScore (main.GetPlayer ().StatisticsAllClicksCount, "YOUR_LEADERBOARD_ID_ALL_CLICKS");
			int currentLogInTimePerSecons = (int)main.GetComponentsStatistics ().GetCurrentLogInTimeForLeaderboard ();
			main.GetGameAchievements ().ReportScore (currentLogInTimePerSecons, "YOUR_LEADERBOARD_ID_LOG_IN_TIME");
			main.GetGameAchievements ().ReportScore (main.GetPlayer ().StatisticsAllCoinsCount, "YOUR_LEADERBOARD_ID_ALL_COINS");
			main.GetGameAchievements ().ReportScore (main.GetPlayer ().StatisticsAllDiamondsCount, "YOUR_LEADERBOARD_ID_ALL_DIAMONDS");
			main.GetGameAchievements ().ReportScoreAndShowLeaderboard (main.GetPlayer ().StatisticsBoxOpenedCount, "YOUR_LEADERBOARD_ID_BOX_OPENED");
		}

		if (buttonName.Equals (MainPrefs.BUTTON_ABOUT)) {
			main.HideAllForms ();
			main.ShowForm (Main.FORM_ABOUT);
		}
		if (buttonName.Equals (MainPrefs.BUTTON_ABOUT_X)) {
			main.HideAllForms ();
		}

		// A single button toggles the sign-in state. LoginOrSignOut decides which action to take.
		if (buttonName.Equals (MainPrefs.BUTTON_GP_LOGOUT)) {
			main.GetGameAchievements ().LoginOrSignOut ();
		}

		// The logout button calls CheckFBStatus, which decides what to do based on the current
		// status.
		if (buttonName.Equals (MainPrefs.BUTTON_FB_LOGOUT)) {
			main.GetFBFriends ().CheckFBStatus ();
		}

		if (buttonName.Equals (MainPrefs.BUTTON_MORE_GAMES)) {
			Application.OpenURL (MainPrefs.URL_MORE_GAMES);
		}
		if (buttonName.Equals (MainPrefs.BUTTON_GOOGLE_PLUS)) {
			Application.OpenURL (MainPrefs.URL_GOOGLE_PLUS);
		}
		if (buttonName.Equals (MainPrefs.BUTTON_FACEBOOK)) {
			Application.OpenURL (MainPrefs.URL_FACEBOOK);
		}
		if (buttonName.Equals (MainPrefs.BUTTON_MY_BABY)) {
			Application.OpenURL (MainPrefs.URL_MY_BABY);
		}		

		// Opens the badge link and records it under PREF_BUTTON_BADGE_1_LAST_URL, then deactivates
		// the button. GameObject.Find looks the button up by buttonName, so it works only when the
		// active button object has exactly that name. If no such object is found, Find returns
		// null and SetActive throws after the URL and preference have already been handled.
		if (buttonName.Equals (MainPrefs.BUTTON_BADGE_1)) {
			Application.OpenURL (Badge.url_1);
			PlayerPrefs.SetString (MainPrefs.PREF_BUTTON_BADGE_1_LAST_URL, Badge.url_1);
			GameObject.Find (buttonName).SetActive (false);
		}
	}
}
