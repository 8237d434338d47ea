/*
 * Holds the scene names of the game's pop-up forms and opens a form by name through its Animation
 * component.
 */
using UnityEngine;

public class AnimationForms : MonoBehaviour {

	/// <summary>
	/// These values are matched against GameObject names, so the string value must match, not the
	/// field name. For example, FORM_SHOP looks for an object named Form_Store.
	/// </summary>
	public static readonly string FORM_MISSION_COMPLETE = "Form_Mission_Complete";
	public static readonly string FORM_HDD = "Form_HDD";
	public static readonly string FORM_ELECTRICITY = "Form_Electricity";
	public static readonly string FORM_DIAMONDS = "Form_Diamonds";
	public static readonly string FORM_COINS = "Form_Coins";
	public static readonly string FORM_HACKER = "Form_Hacker";
	public static readonly string FORM_ACHIEVEMENTS = "Form_Achievements";
	public static readonly string FORM_MISSIONS = "Form_Missions";
	public static readonly string FORM_NEW_MISSION = "Form_New_Mission";
	public static readonly string FORM_ABOUT = "Form_About";
	public static readonly string FORM_FRIENDS = "Form_Friends";
	public static readonly string FORM_SHOP = "Form_Store";
	public static readonly string FORM_RATING = "Form_Rating";
	public static readonly string FORM_STORY = "Form_Story";
	public static readonly string FORM_DICTIONARY = "Form_Dictionary";
	public static readonly string FORM_EXIT = "Form_Exit";
	public static readonly string FORM_BOX = "Form_Box";
	public static readonly string FORM_CHANGE_HACKER = "Form_Change_Hacker";
	public static readonly string FORM_GAME_COMPLETE = "Form_Game_Complete";
	public static readonly string FORM_START_OVER = "Form_Start_Over";
	public static readonly string FORM_SKIP_MISSION = "Form_Skip_Mission";
	public static readonly string FORM_VIDEO_REWARD = "Form_Video_Reward";
	public static readonly string FORM_CUSTOMIZE_ROOM = "Form_Customize_Room";

	/// <summary>
	/// GameObject.Find only sees active objects. The form must therefore be active and carry an
	/// Animation with a clip named AnimationForms, or this call throws. Speed is set before Play,
	/// so the clip runs five times faster from its first frame.
	/// </summary>
	public static void FormOpen(string form){
		GameObject.Find (form).GetComponent<Animation>() ["AnimationForms"].speed = 5.0f;
		GameObject.Find (form).GetComponent<Animation>().Play ("AnimationForms");
	}

}
