/*
 * Holds the game's fixed strings in one place, so other code can refer to a field instead of
 * retyping a literal. The strings are keys the code labels as prefs, names of buttons, panels,
 * sliders and text meshes, animation and trigger names, store links and in-app item names. The
 * class has only public static readonly fields and no methods or instance state, so each value is
 * read as MainPrefs.NAME without any component instance. At runtime only the quoted string
 * matters, not the field name, and several fields hold a string that differs from their own name.
 */
using UnityEngine;

/// <summary>
/// Derives from MonoBehaviour but declares no Unity message methods. Every field is static, so
/// Unity does not serialize these fields and they never appear in the Inspector. Because they are
/// static readonly rather than const, callers read them at runtime instead of inlining them. For
/// the same reason they cannot be switch case labels, so code comparing against them needs == or
/// Equals.
/// </summary>
public class MainPrefs : MonoBehaviour {

	/// <summary>
	/// Index 0 is the one Unity's Input mouse-button calls treat as the primary button. This int is
	/// the only non-string value in the class.
	/// </summary>
	public static readonly int MOUSE_BUTTON_0 = 0;

	/// <summary>
	/// Matches the name Unity gives the camera object in a new scene, space included. Unity's
	/// MainCamera tag has no space, so this string suits a lookup by name rather than by tag.
	/// </summary>
	public static readonly string MAIN_CAMERA = "Main Camera";

    public static readonly string ADS = "Ads";

    public static readonly string PURCHASES = "Purchases";

    public static readonly string LEADERBOARD = "Leaderboard";

    public static readonly string SOUNDS = "Sounds";

	public static readonly string URL_FACEBOOK = "https://m.facebook.com/Jalberia.org";

	public static readonly string URL_GOOGLE_PLUS = "https://plus.google.com/u/0/100000000000000000000/posts";

	public static readonly string URL_MY_BABY = "market://details?id=com.drasavan.baby";

	/// <summary>
	/// The escaped quotes put literal quote marks around the publisher name inside the search
	/// query.
	/// </summary>
	public static readonly string URL_MORE_GAMES = "market://search?q=pub:\"Belreno\"";

	public static readonly string URL_RATE = "market://details?id=com.belreno.hacker";

	/// <summary>
	/// Being a verbatim string, the backslash reaches the regex engine intact. The pattern matches
	/// runs of one or more digits, so the first match in PREFS_REACHED_LEVEL_25 is 25, and all
	/// matches in Item_Button_Coins_19_99 are 19 and 99.
	/// </summary>
	public static readonly string REGEX_ONLY_NUMBERS = @"\d+";

    // Buttons if background view is present
    public static readonly string BUTTON_BADGE_1 = "Badge_1";

	// Pref keys

	public static readonly string PREF_BUTTON_BADGE_1_LAST_URL = "PREF_BUTTON_BADGE_1_LAST_URL";

    /// <summary>
    /// This string ends in Form although its field name ends in ROOM. Any lookup goes by the
    /// string.
    /// </summary>
    public static readonly string ANIMATION_HACKING = "Hacking";

    public static readonly string ANIMATION_BUY_ITEM_FROM_CUSTOMIZE_ROOM = "AnimationBuyItemFromCustomizeForm";

    // Customize room

    public static readonly string PREF_CUSTOMIZE_ROOM_WALL_LAST_SELECTED = "PREF_CUSTOMIZE_ROOM_WALL_LAST_SELECTED";

	/// <summary>
	/// Each room item follows one pattern: one LAST_SELECTED key plus one BOUGHT key per colour.
	/// The matching DEFAULT button further down has no BOUGHT key. Walls have gray, blue, pink,
	/// green and yellow keys.
	/// </summary>
	public static readonly string PREF_CUSTOMIZE_ROOM_WALL_GRAY_BOUGHT = "PREF_CUSTOMIZE_ROOM_WALL_GRAY_BOUGHT";

	public static readonly string PREF_CUSTOMIZE_ROOM_WALL_BLUE_BOUGHT = "PREF_CUSTOMIZE_ROOM_WALL_BLUE_BOUGHT";

	public static readonly string PREF_CUSTOMIZE_ROOM_WALL_PINK_BOUGHT = "PREF_CUSTOMIZE_ROOM_WALL_PINK_BOUGHT";

	public static readonly string PREF_CUSTOMIZE_ROOM_WALL_GREEN_BOUGHT = "PREF_CUSTOMIZE_ROOM_WALL_GREEN_BOUGHT";

    public static readonly string PREF_CUSTOMIZE_ROOM_WALL_YELLOW_BOUGHT = "PREF_CUSTOMIZE_ROOM_WALL_YELLOW_BOUGHT";

    /// <summary>
    /// Floors have gray, blue, yellow and green keys but no pink one, in step with the floor
    /// buttons further down.
    /// </summary>
    public static readonly string PREF_CUSTOMIZE_ROOM_FLOOR_LAST_SELECTED = "PREF_CUSTOMIZE_ROOM_FLOOR_LAST_SELECTED";

    public static readonly string PREF_CUSTOMIZE_ROOM_FLOOR_GRAY_BOUGHT = "PREF_CUSTOMIZE_ROOM_FLOOR_GRAY_BOUGHT";

    public static readonly string PREF_CUSTOMIZE_ROOM_FLOOR_BLUE_BOUGHT = "PREF_CUSTOMIZE_ROOM_FLOOR_BLUE_BOUGHT";

    public static readonly string PREF_CUSTOMIZE_ROOM_FLOOR_YELLOW_BOUGHT = "PREF_CUSTOMIZE_ROOM_FLOOR_YELLOW_BOUGHT";

    public static readonly string PREF_CUSTOMIZE_ROOM_FLOOR_GREEN_BOUGHT = "PREF_CUSTOMIZE_ROOM_FLOOR_GREEN_BOUGHT";

    public static readonly string PREF_CUSTOMIZE_ROOM_SERVERS_LAST_SELECTED = "PREF_CUSTOMIZE_ROOM_SERVERS_LAST_SELECTED";

    /// <summary>
    /// The string reads GRAY, while this field and the matching button say BLACK. Anything stored
    /// under this key is found only through the GRAY string, so editing the string would stop
    /// earlier values from being read.
    /// </summary>
    public static readonly string PREF_CUSTOMIZE_ROOM_SERVERS_BLACK_BOUGHT = "PREF_CUSTOMIZE_ROOM_SERVERS_GRAY_BOUGHT";

    public static readonly string PREF_CUSTOMIZE_ROOM_SERVERS_BLUE_BOUGHT = "PREF_CUSTOMIZE_ROOM_SERVERS_BLUE_BOUGHT";

    public static readonly string PREF_CUSTOMIZE_ROOM_SERVERS_PINK_BOUGHT = "PREF_CUSTOMIZE_ROOM_SERVERS_PINK_BOUGHT";

    public static readonly string PREF_CUSTOMIZE_ROOM_SERVERS_GREEN_BOUGHT = "PREF_CUSTOMIZE_ROOM_SERVERS_GREEN_BOUGHT";

    public static readonly string PREF_CUSTOMIZE_ROOM_SERVERS_YELLOW_BOUGHT = "PREF_CUSTOMIZE_ROOM_SERVERS_YELLOW_BOUGHT";

    /// <summary>
    /// Desks have black, blue, pink and green keys, while the chairs below have only gray and dark
    /// blue.
    /// </summary>
    public static readonly string PREF_CUSTOMIZE_ROOM_HACKER_DESK_LAST_SELECTED = "PREF_CUSTOMIZE_ROOM_HACKER_DESK_LAST_SELECTED";

	public static readonly string PREF_CUSTOMIZE_ROOM_HACKER_DESK_BLACK_BOUGHT = "PREF_CUSTOMIZE_ROOM_HACKER_DESK_BLACK_BOUGHT";

	public static readonly string PREF_CUSTOMIZE_ROOM_HACKER_DESK_BLUE_BOUGHT = "PREF_CUSTOMIZE_ROOM_HACKER_DESK_BLUE_BOUGHT";

	public static readonly string PREF_CUSTOMIZE_ROOM_HACKER_DESK_PINK_BOUGHT = "PREF_CUSTOMIZE_ROOM_HACKER_DESK_PINK_BOUGHT";

	public static readonly string PREF_CUSTOMIZE_ROOM_HACKER_DESK_GREEN_BOUGHT = "PREF_CUSTOMIZE_ROOM_HACKER_DESK_GREEN_BOUGHT";

    public static readonly string PREF_CUSTOMIZE_ROOM_HACKER_CHAIR_LAST_SELECTED = "PREF_CUSTOMIZE_ROOM_HACKER_CHAIR_LAST_SELECTED";

    public static readonly string PREF_CUSTOMIZE_ROOM_HACKER_CHAIR_GRAY_BOUGHT = "PREF_CUSTOMIZE_ROOM_HACKER_CHAIR_GRAY_BOUGHT";

    public static readonly string PREF_CUSTOMIZE_ROOM_HACKER_CHAIR_DARK_BLUE_BOUGHT = "PREF_CUSTOMIZE_ROOM_HACKER_CHAIR_DARK_BLUE_BOUGHT";

	public static readonly string PREF_GAME_COMPLETE_COUNT = "PREF_GAME_COMPLETE_COUNT";

	public static readonly string PREFS_LAST_SELECTED_HACKER = "PREFS_LAST_SELECTED_HACKER";

    /// <summary>
    /// Ends in an underscore so a suffix can be joined on. Appending 3, for example, gives
    /// PREFS_PREFIX_HACKER_PURCHASED_3, a separate key for each suffix.
    /// </summary>
    public static readonly string PREFS_PREFIX_HACKER_PURCHASED_ = "PREFS_PREFIX_HACKER_PURCHASED_";

    /// <summary>
    /// The level milestones are not evenly spaced: 01, 02, 05, 10 and 15, then every ten from 25 to
    /// 85, then 90, 95 and 100, then every ten from 110 to 150. Numbers under 10 are zero-padded to
    /// two digits, so level 1's string ends _01, not _1.
    /// </summary>
    public static readonly string PREFS_REACHED_LEVEL_01 = "PREFS_REACHED_LEVEL_01";

	public static readonly string PREFS_REACHED_LEVEL_02 = "PREFS_REACHED_LEVEL_02";

	public static readonly string PREFS_REACHED_LEVEL_05 = "PREFS_REACHED_LEVEL_05";

	public static readonly string PREFS_REACHED_LEVEL_10 = "PREFS_REACHED_LEVEL_10";

	public static readonly string PREFS_REACHED_LEVEL_15 = "PREFS_REACHED_LEVEL_15";

	public static readonly string PREFS_REACHED_LEVEL_25 = "PREFS_REACHED_LEVEL_25";

	public static readonly string PREFS_REACHED_LEVEL_35 = "PREFS_REACHED_LEVEL_35";

	public static readonly string PREFS_REACHED_LEVEL_45 = "PREFS_REACHED_LEVEL_45";

	public static readonly string PREFS_REACHED_LEVEL_55 = "PREFS_REACHED_LEVEL_55";

	public static readonly string PREFS_REACHED_LEVEL_65 = "PREFS_REACHED_LEVEL_65";

	public static readonly string PREFS_REACHED_LEVEL_75 = "PREFS_REACHED_LEVEL_75";

	public static readonly string PREFS_REACHED_LEVEL_85 = "PREFS_REACHED_LEVEL_85";

    public static readonly string PREFS_REACHED_LEVEL_90 = "PREFS_REACHED_LEVEL_90";

    public static readonly string PREFS_REACHED_LEVEL_95 = "PREFS_REACHED_LEVEL_95";

    public static readonly string PREFS_REACHED_LEVEL_100 = "PREFS_REACHED_LEVEL_100";

	public static readonly string PREFS_REACHED_LEVEL_110 = "PREFS_REACHED_LEVEL_110";

    public static readonly string PREFS_REACHED_LEVEL_120 = "PREFS_REACHED_LEVEL_120";

    public static readonly string PREFS_REACHED_LEVEL_130 = "PREFS_REACHED_LEVEL_130";

    public static readonly string PREFS_REACHED_LEVEL_140 = "PREFS_REACHED_LEVEL_140";

    public static readonly string PREFS_REACHED_LEVEL_150 = "PREFS_REACHED_LEVEL_150";

    /// <summary>
    /// The string begins PREF_ rather than the PREFS_ of the field name, and only the string counts
    /// when it is matched.
    /// </summary>
    public static readonly string PREFS_RESTORE_PURCHASES_SHOW = "PREF_RESTORE_PURCHASES_SHOW";

    public static readonly string PREFS_USER_EMAIL = "PREFS_USER_EMAIL";

    public static readonly string PREFS_GAME_STORY_FIRST_TIME = "PREFS_GAME_STORY_FIRST_TIME";

	/// <summary>
	/// The trailing 4 is part of the key. An entry stored under any other suffix is a separate key
	/// and is not read through this field.
	/// </summary>
	public static readonly string PREFS_RATING_BUTTON = "PREFS_RATING_BUTTON_4";

	public static readonly string PREFS_HACKER_NAME = "PREFS_HACKER_NAME";

	/// <summary>
	/// This string and the one for PREFS_COINS contain HACKER, which their field names leave out.
	/// </summary>
	public static readonly string PREFS_LEVEL = "PREFS_HACKER_LEVEL";

	public static readonly string PREFS_COINS = "PREFS_HACKER_COINS";

    /// <summary>
    /// Uses the same base as PREFS_COINS with _ICLOUD added, so the two are separate keys that hold
    /// separate values.
    /// </summary>
    public static readonly string PREFS_ICLOUD_COINS = "PREFS_HACKER_COINS_ICLOUD";

    public static readonly string PREFS_DIAMONDS = "PREFS_HACKER_DIAMONDS";

    public static readonly string PREFS_DOUBLE_COINS = "PREFS_DOUBLE_COINS";

    public static readonly string PREFS_DOUBLE_DIAMONDS = "PREFS_DOUBLE_DIAMONDS";

	/// <summary>
	/// The statistics keys include FRIENDS, which has no statistics button below. The ACHIEVEMENTS
	/// statistics button below has no key here.
	/// </summary>
	public static readonly string PREFS_STATISTICS_ALL_CLICKS_COUNT = "PREFS_STATISTICS_ALL_CLICKS_COUNT";

	public static readonly string PREFS_STATISTICS_ALL_LOGIN_TIME_COUNT = "PREFS_STATISTICS_ALL_LOGIN_TIME_COUNT";

	public static readonly string PREFS_STATISTICS_ALL_COINS_COUNT = "PREFS_STATISTICS_ALL_COINS_COUNT";

	public static readonly string PREFS_STATISTICS_ALL_DIAMONDS_COUNT = "PREFS_STATISTICS_ALL_DIAMONDS_COUNT";

	public static readonly string PREFS_STATISTICS_ALL_FRIENDS_COUNT = "PREFS_STATISTICS_ALL_FRIENDS_COUNT";

	public static readonly string PREFS_STATISTICS_BOX_OPENED_COUNT = "PREFS_STATISTICS_BOX_OPENED_COUNT";

	public static readonly string PREFS_SECONDS = "PREFS_SECONDS";

	/// <summary>
	/// Only the key name lives here. The format of any date-time stored under it is set by whatever
	/// code writes it.
	/// </summary>
	public static readonly string PREFS_LAST_SAVED_DATE_TIME = "PREFS_LAST_SAVED_DATE_TIME";

	public static readonly string PREFS_IS_MISSION_STARTED = "PREFS_IS_MISSION_STARTED";

	public static readonly string PREFS_HDD_PROGRESS = "PREFS_HDD_COUNT";

	public static readonly string PREFS_ELECTRICITY_PROGRESS = "PREFS_ELECTRICITY_COUNT";

	public static readonly string PREFS_DESK_COUNT = "PREFS_DESK_COUNT";

	public static readonly string PREFS_SERVERS_COUNT = "PREFS_SERVERS_COUNT";
	
	public static readonly string PREFS_SHELF_ENABLE = "PREFS_SHELF_ENABLE";
	
	public static readonly string PREFS_BOOKS_COUNT = "PREFS_BOOKS_COUNT";
	
	public static readonly string PREFS_LAMP_ENABLE = "PREFS_LAMP_ENABLE";

    public static readonly string PREF_HIDE_ADS = "PREF_HIDE_ADS";

    // Hints

    public static readonly string PREFS_HINT_POLICEMAN = "PREFS_HINT_POLICEMAN";

    /// <summary>
    /// Each hint has its own key. The DESK and X variants extend the SHOP_BUTTON stem but are
    /// distinct strings.
    /// </summary>
    public static readonly string PREFS_HINT_SHOP_BUTTON = "PREFS_HINT_SHOP_BUTTON";

    public static readonly string PREFS_HINT_SHOP_BUTTON_DESK = "PREFS_HINT_SHOP_BUTTON_DESK";

    public static readonly string PREFS_HINT_SHOP_BUTTON_X = "PREFS_HINT_SHOP_BUTTON_X";

    public static readonly string PREFS_HINT_HACKER = "PREFS_HINT_HACKER";

	// HackerCustomizeManager で使うためのtag追加
	public static readonly string HACKER = "Hacker";

	/// <summary>
	/// Together with HACKER above, these name characters. The waitress string carries a colour
	/// suffix that the field name omits.
	/// </summary>
	public static readonly string POLICEMAN = "Policeman";

	public static readonly string WAITRESS = "Waitress_Brown";

	//
	// Tags
	//

	// Sliders
	public static readonly string SLIDER_LEVEL_BAR = "Slider_Level_Bar";

	/// <summary>
	/// Content is also the name Unity gives the child of a new Scroll View. A scene with several
	/// scroll views therefore holds several objects with this name.
	/// </summary>
	public static readonly string SLIDER_CONTENT = "Content";

	// v3.0 New
	public static readonly string BUTTON_DIAMONDS_SKIP_MISSION = "Panel_Diamond_Skip_Mission";

    /// <summary>
    /// Most names below start with Button_ or Item_Button_ or end in _X, but several do not, such
    /// as Level, HDD and Box_Gift. Check the string itself rather than assuming the pattern.
    /// </summary>
    public static readonly string BUTTON_GAME_COMPLETE = "Button_Game_Complete";

    public static readonly string BUTTON_HACKER_CLOTHES = "Button_Hacker_Clothes";
	
	public static readonly string BUTTON_BUY_HACKER = "Button_Buy_Hacker";

	public static readonly string BUTTON_SHOP = "Button_Shop";

	public static readonly string BUTTON_MISSIONS = "Button_Missions";

	public static readonly string BUTTON_FRIENDS = "Button_Friends";

	public static readonly string BUTTON_ACHIEVEMENTS = "Button_Achievements";

	public static readonly string BUTTON_ABOUT = "Button_About";

	// Top left panel buttons

	public static readonly string BUTTON_HACKER_LEVEL = "Level";

	/// <summary>
	/// The coins and diamonds strings end in _Add, and their counterparts further down are Coins_X
	/// and Diamonds_X.
	/// </summary>
	public static readonly string BUTTON_COINS = "Coins_Add";

	public static readonly string BUTTON_DIAMONDS = "Diamonds_Add";

	public static readonly string BUTTON_HDD = "HDD";

	public static readonly string BUTTON_ELECTRICITY = "Electricity";

    // Facebook Invite
    public static readonly string BUTTON_FB_INVITE = "Button_Friends_Invite";

    public static readonly string BONUS_ITEM = "Bonus_Item";

    public static readonly string BUTTON_RATING = "Button_Rating";

	public static readonly string BUTTON_HELP_DICTIONARY = "Button_Help_Dictionary";

    public static readonly string BUTTON_HELP_DICTIONARY_X = "Dictionary_X";

    // Statistics buttons

    public static readonly string BUTTON_CUSTOMIZE_ROOM = "Button_Customize_Room";

    public static readonly string BUTTON_STATISTICS_ALL_CLICKS = "Item_Button_All_Clicks";

	/// <summary>
	/// This string drops the All that its field name carries, so field and string names here do not
	/// line up word for word.
	/// </summary>
	public static readonly string BUTTON_STATISTICS_ALL_LOGIN_TIME = "Item_Button_Login_Time";

	public static readonly string BUTTON_STATISTICS_ALL_COINS = "Item_Button_All_Coins";

	public static readonly string BUTTON_STATISTICS_ALL_DIAMONDS = "Item_Button_All_Diamonds";

	public static readonly string BUTTON_STATISTICS_ALL_ACHIEVEMENTS = "Item_Button_All_Achievements";

	public static readonly string BUTTON_STATISTICS_BOX_OPENED = "Item_Button_Box_Opened";

    // Walls

    public static readonly string BUTTON_CUSTOMIZE_ROOM_WALL_DEFAULT = "Buy_Wall_Default";

	/// <summary>
	/// The wall buttons mirror the wall BOUGHT keys plus a Default entry. The button strings start
	/// with Buy_, while the key strings start with PREF_CUSTOMIZE_ROOM_.
	/// </summary>
	public static readonly string BUTTON_CUSTOMIZE_ROOM_WALL_GRAY = "Buy_Wall_Gray";

	public static readonly string BUTTON_CUSTOMIZE_ROOM_WALL_BLUE = "Buy_Wall_Blue";

	public static readonly string BUTTON_CUSTOMIZE_ROOM_WALL_PINK = "Buy_Wall_Pink";

	public static readonly string BUTTON_CUSTOMIZE_ROOM_WALL_GREEN = "Buy_Wall_Green";

    public static readonly string BUTTON_CUSTOMIZE_ROOM_WALL_YELLOW = "Buy_Wall_Yellow";

    // Floor

    public static readonly string BUTTON_CUSTOMIZE_ROOM_FLOOR_DEFAULT = "Buy_Floor_Default";

	public static readonly string BUTTON_CUSTOMIZE_ROOM_FLOOR_GRAY = "Buy_Floor_Gray";

	public static readonly string BUTTON_CUSTOMIZE_ROOM_FLOOR_BLUE = "Buy_Floor_Blue";

	public static readonly string BUTTON_CUSTOMIZE_ROOM_FLOOR_YELLOW = "Buy_Floor_Yellow";

    public static readonly string BUTTON_CUSTOMIZE_ROOM_FLOOR_GREEN = "Buy_Floor_Green";

    // Servers

    public static readonly string BUTTON_CUSTOMIZE_ROOM_SERVERS_DEFAULT = "Buy_Servers_Default";

    public static readonly string BUTTON_CUSTOMIZE_ROOM_SERVERS_BLACK = "Buy_Servers_Black";

    public static readonly string BUTTON_CUSTOMIZE_ROOM_SERVERS_BLUE = "Buy_Servers_Blue";

    public static readonly string BUTTON_CUSTOMIZE_ROOM_SERVERS_PINK = "Buy_Servers_Pink";

    public static readonly string BUTTON_CUSTOMIZE_ROOM_SERVERS_GREEN = "Buy_Servers_Green";

    public static readonly string BUTTON_CUSTOMIZE_ROOM_SERVERS_YELLOW = "Buy_Servers_Yellow";

    // Desks

    public static readonly string BUTTON_CUSTOMIZE_ROOM_HACKER_DESK_DEFAULT = "Buy_Hacker_Desk_Default";

    public static readonly string BUTTON_CUSTOMIZE_ROOM_HACKER_DESK_BLACK = "Buy_Hacker_Desk_Black";

	public static readonly string BUTTON_CUSTOMIZE_ROOM_HACKER_DESK_BLUE = "Buy_Hacker_Desk_Blue";

	public static readonly string BUTTON_CUSTOMIZE_ROOM_HACKER_DESK_PINK = "Buy_Hacker_Desk_Pink";

	public static readonly string BUTTON_CUSTOMIZE_ROOM_HACKER_DESK_GREEN = "Buy_Hacker_Desk_Green";

    // Chairs

    public static readonly string BUTTON_CUSTOMIZE_ROOM_HACKER_CHAIR_DEFAULT = "Buy_Hacker_Chair_Default";

    public static readonly string BUTTON_CUSTOMIZE_ROOM_HACKER_CHAIR_GRAY = "Buy_Hacker_Chair_Gray";

    public static readonly string BUTTON_CUSTOMIZE_ROOM_HACKER_CHAIR_DARK_BLUE = "Buy_Hacker_Chair_Dark_Blue";

    // Logout Google Plus
    public static readonly string BUTTON_GP_LOGOUT = "Item_Button_GP";

    /// <summary>
    /// The string ends in Login although the field says LOGOUT, and lookups match the string.
    /// </summary>
    public static readonly string BUTTON_FB_LOGOUT = "Item_Button_FB_Login";

    // Promotional Apps
    public static readonly string BUTTON_MORE_GAMES = "Item_Button_More_Apps";

	public static readonly string BUTTON_FACEBOOK = "Item_Button_FB_Page";

	/// <summary>
	/// The space and the plus sign are both part of the exact name to match.
	/// </summary>
	public static readonly string BUTTON_GOOGLE_PLUS = "Item_Button_Google +";

	public static readonly string BUTTON_MY_BABY = "Item_Button_My_Baby";

	//
	// Missions
	//
	public static readonly string BUTTON_NEW_MISSION_START = "Button_New_Mission_Start";

	/// <summary>
	/// Share variants add _Share to the base button string, here and for the mission complete
	/// button below.
	/// </summary>
	public static readonly string BUTTON_NEW_MISSION_START_SHARE = "Button_New_Mission_Start_Share";

	public static readonly string BUTTON_MISSIONS_NEXT = "Button_Next_Missions";

	public static readonly string BUTTON_MISSIONS_PREVIOUS = "Button_Previous_Missions";

	//
	// Shop items
	//
	public static readonly string BUTTON_SHOP_HARD_DRIVE = "Item_Button_Hard_Drive";

	/// <summary>
	/// This string names the item in full as Hard_Drive, while the top-panel name and the key
	/// string use HDD.
	/// </summary>
	public static readonly string BUTTON_SHOP_ELECTRICITY = "Item_Button_Electricity";

	public static readonly string BUTTON_SHOP_DESK = "Item_Button_Desk";

	public static readonly string BUTTON_SHOP_SERVER = "Item_Button_Server";
	
	public static readonly string BUTTON_SHOP_SHELF = "Item_Button_Shelf";
	
	public static readonly string BUTTON_SHOP_BOOKS = "Item_Button_Books";
	
	public static readonly string BUTTON_SHOP_LAMP = "Item_Button_Lamp";

	// Restore purchases
	public static readonly string BUTTON_RESTORE_PURCHASES = "Item_Button_Restore_Purchases";

	/// <summary>
	/// The restore and save groups each have an OK string and an X string. Save has no opening
	/// button string of its own in this class.
	/// </summary>
	public static readonly string BUTTON_RESTORE_PURCHASES_X = "Restore_Purchases_X";

	public static readonly string BUTTON_SAVE_PURCHASES_OK = "Button_Save_Purchases_OK";

	public static readonly string BUTTON_SAVE_PURCHASES_X = "Save_Purchases_X";

	public static readonly string BUTTON_RESTORE_PURCHASES_OK = "Button_Restore_Purchases_OK";

	// Exit confirmation panel buttons
	public static readonly string BUTTON_EXIT_X = "Exit_X";

	public static readonly string BUTTON_EXIT_NO = "Button_Exit_No";

	public static readonly string BUTTON_EXIT_YES = "Button_Exit_Yes";

	//
	// Panels buttons
	//
	public static readonly string BUTTON_BOX_GIFT_OBJECT = "Box_Gift";

	/// <summary>
	/// Box_Gift and Box_Gift_Tap differ only by a suffix, so a prefix or contains match on Box_Gift
	/// would hit both.
	/// </summary>
	public static readonly string BUTTON_BOX_GIFT_TAP = "Box_Gift_Tap";

	public static readonly string BUTTON_BOX_DOUBLE = "Button_Box_Double";

	public static readonly string BUTTON_BOX_ACCEPT = "Button_Box_Accept";

	public static readonly string BUTTON_ROBOT_OK = "Button_Robot_OK";

	public static readonly string BUTTON_START_OVER_OK = "Button_Start_Over_OK";

    public static readonly string BUTTON_GAME_COMPLETE_OK = "Button_Game_Complete_OK";

    public static readonly string BUTTON_SKIP_MISSION_OK = "Button_Skip_Mission_OK";

	public static readonly string BUTTON_VIDEO_REWARD_OK = "Button_Video_Reward_OK";

    public static readonly string BUTTON_CUSTOMIZE_ROOM_X = "Customize_Room_X";

    public static readonly string BUTTON_VIDEO_REWARD_X = "Video_Reward_X";

	public static readonly string BUTTON_SKIP_MISSION_X = "Skip_Mission_X";

    public static readonly string BUTTON_START_OVER_X = "Start_Over_X";

    public static readonly string BUTTON_GAME_COMPLETE_X = "Game_Complete_X";

    // Change Hacker name
    public static readonly string BUTTON_CHANGE_HACKER_NAME = "Button_Change_Hacker_Name";

	public static readonly string BUTTON_CHANGE_HACKER_X = "Change_Hacker_X";

	//
	// Side panel buttons
	//
	public static readonly string BUTTON_BOX_X = "Box_X";

	public static readonly string BUTTON_SHOP_X = "Store_X";

	public static readonly string BUTTON_MISSIONS_X = "Missions_X";

	public static readonly string BUTTON_FRIENDS_X = "Friends_X";

	public static readonly string BUTTON_ACHIEVEMENTS_X = "Achievements_X";

	public static readonly string BUTTON_ABOUT_X = "About_X";

	// Top left panel buttons

	public static readonly string BUTTON_NEW_MISSION_X = "New_Mission_X";

	/// <summary>
	/// Matches the level button by field name. It differs from Change_Hacker_X above only by the
	/// Change_ prefix.
	/// </summary>
	public static readonly string BUTTON_HACKER_LEVEL_X = "Hacker_X";

	public static readonly string BUTTON_COINS_X = "Coins_X";

	public static readonly string BUTTON_DIAMONDS_X = "Diamonds_X";

	public static readonly string BUTTON_HDD_X = "HDD_X";

	public static readonly string BUTTON_ELECTRICITY_X = "Electricity_X";

    // Rating
    public static readonly string BUTTON_RATING_X = "Rating_X";

	public static readonly string BUTTON_RATING_OK = "Button_Rating_OK";

	//
	// Story panel
	//
	public static readonly string BUTTON_STORY_X = "Story_X";

    /// <summary>
    /// Matches PREFS_GAME_STORY_FIRST_TIME by name, and its string is distinct from Story_X.
    /// </summary>
    public static readonly string BUTTON_STORY_X_FIRST_TIME = "Story_X_First_Time";

    public static readonly string BUTTON_STORY = "Button_Story";
	
	//
	// Mission complete panel
	//
	public static readonly string BUTTON_MISSION_COMPLETE = "Button_Mission_Complete";
	
	public static readonly string BUTTON_MISSION_COMPLETE_SHARE = "Button_Mission_Complete_Share";
	
	//
	//
	//
	public static readonly string BUTTON_GO_TO_SHOP = "Button_Go_To_Shop";

	// Dialog window
	public static readonly string BUTTON_AWAY_OK = "Button_Away_OK";


	//
	// Text meshes
	//
	
	public static readonly string TEXT_MESH_LEVEL = "TM_Level";
	
	/// <summary>
	/// The text mesh strings share a TM_ prefix. The level one is TM_Level, which is distinct from
	/// the plain Level button string.
	/// </summary>
	public static readonly string TEXT_MESH_COINS = "TM_Coins";
	
	public static readonly string TEXT_MESH_DIAMONDS = "TM_Diamonds";
	
	public static readonly string TEXT_MESH_MISSION_TEXT = "TM_New_Mission";

	public static readonly string TEXT_MESH_MISSION_COMPLETE_COINS = "TM_Mission_Complete_Coins_Count";

	public static readonly string TEXT_MESH_MISSION_COMPLETE_DIAMONDS = "TM_Mission_Complete_Diamonds_Count";

	public static readonly string TEXT_MESH_MISSION_COMPLETE_HDD = "TM_Mission_Complete_HDD_Count";

	public static readonly string TEXT_MESH_MISSION_COMPLETE_ELECTRICITY = "TM_Mission_Complete_Electricity_Count";

	// 
	// Triggers
	//
	public static readonly string TRIGGER_IDDLE_CHECK_TIME = "Idle_CheckTime";

	/// <summary>
	/// The field names spell IDDLE, but each of the three strings spells Idle. Matching goes by the
	/// string, so the field spelling has no effect.
	/// </summary>
	public static readonly string TRIGGER_IDDLE_WIPE_MOUTH = "Idle_WipeMouth";
	
	public static readonly string TRIGGER_IDDLE_WAVE = "Idle_Wave";

	//
	// Box
	//
	public static readonly string ROOM_COLLIDER = "Click_Collider";

	//
	// In app buying parameters
	//

	// 3.0v Diamonds

	public static readonly string BUY_DIAMONDS_1_99 = "Item_Button_Diamonds_1_99";

    /// <summary>
    /// The DOUBLE field's string, Item_Button_Diamonds_3_99, has no Double in it. Prices appear
    /// only in names, with an underscore for the decimal point, so 3_99 reads as 3.99. The class
    /// holds no numeric price or amount.
    /// </summary>
    public static readonly string BUY_DOUBLE_DIAMONDS_3_99 = "Item_Button_Diamonds_3_99";
	
	public static readonly string BUY_DIAMONDS_4_99 = "Item_Button_Diamonds_4_99";
	
	public static readonly string BUY_DIAMONDS_19_99 = "Item_Button_Diamonds_19_99";
	
	public static readonly string BUY_DIAMONDS_79_99 = "Item_Button_Diamonds_79_99";

	/// <summary>
	/// The Free entries use the same Item_Button_ prefix as the paid ones, ending in Free instead
	/// of a price.
	/// </summary>
	public static readonly string BUY_DIAMONDS_FREE = "Item_Button_Diamonds_Free";
	
	// 3.0v Coins
	public static readonly string BUY_COINS_1_99 = "Item_Button_Coins_1_99";

    /// <summary>
    /// As in the diamonds block, the DOUBLE coins string omits Double. The coin strings run 1_99,
    /// 3_99, 4_99, 19_99, 79_99 and then Free.
    /// </summary>
    public static readonly string BUY_DOUBLE_COINS_3_99 = "Item_Button_Coins_3_99";

    public static readonly string BUY_COINS_4_99 = "Item_Button_Coins_4_99";
	
	public static readonly string BUY_COINS_19_99 = "Item_Button_Coins_19_99";
	
	public static readonly string BUY_COINS_79_99 = "Item_Button_Coins_79_99";
	
	public static readonly string BUY_COINS_FREE = "Item_Button_Coins_Free";

}
