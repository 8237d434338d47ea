/*
 * Drives a paged mission list. Each page fills the panels with mission text (with the hacker name
 * put in), a zero-padded number and a character icon. It highlights the player's current mission
 * and shows later ones as locked. missionIndex points one past the last mission shown and is
 * shared by the next and previous paging methods. The back-paging arithmetic assumes four panels
 * per page. UpdateFormGUI must run first because it fetches the slider animation and the hacker
 * name that paging uses.
 */
using UnityEngine;
using System.Globalization;
using UnityEngine.UI;

public class ComponentsMissions : MonoBehaviour {
	
	private static readonly string ANIMATION_SLIDE_NEXT = "AnimationMissionsNext";
	private static readonly string ANIMATION_SLIDE_PREVIOUS = "AnimationMissionsPrevious2";

	private static readonly string MISSION_IS_LOCKED = "Mission is locked. Play to unlock!";

	public GameObject content;
	public RectTransform contentRectTransform;
	public GridLayoutGroup gridLayout;
	public GameObject panel;
	public RectTransform panelRectTransform;

	public Image[] missionPanels;
	public RawImage[] missionIcons;
	public Text[] missionTexts;
	public Text[] missionNumbers;

	public Texture2D texturePoliceman;
	public Texture2D textureWaitress;
	
	private Animation anim;
	private int missionIndex = 0;

	private string hackerName = string.Empty;

	private Player player;
	private ComponentsNewMission componentsNewMission;
	
	private Color colorSelect;
	private Color colorDefault;

	private void Awake() {
		player = GetComponent<Player>();
		componentsNewMission = GetComponent<ComponentsNewMission>();
		
		colorSelect = HexToColor("FF2B98FF");
		colorDefault = HexToColor("FFFFFFFF");
	}

	public void UpdateFormGUI() {
		anim = GameObject.Find(MainPrefs.SLIDER_CONTENT).GetComponent<Animation>();
		anim.Stop();
		
		hackerName = PlayerPrefs.GetString(MainPrefs.PREFS_HACKER_NAME, ComponentsHackerName.DEFAULT_HACKER_NAME);
		
		SlideToLastMission();
		
	}
	
	private void SlideToLastMission() {
		missionIndex = 0;
		// Works out how many pages to turn to reach the current level. Levels 1 to 4 give one
		// page, and level 9 gives 8/4 + 1 = 3, so the last page shown holds level 9. The result is
		// clamped at zero before the increment.
		int value = (player.Level - 1) / 4;
		if (value<0) {
			value = 0;
		}
		value++;
		
		for (int i=0; i<value; i++) {
			// Passing false stops the guard on a playing animation from halting these repeated
			// page turns.
			NextMissions(false);
		}
	}

	/// <summary>
	/// Reads only the first three hex pairs, as red, green and blue. Alpha is always 255, so the
	/// last pair in the string is ignored.
	/// </summary>
	private Color HexToColor(string hex){
		byte a = byte.Parse(hex.Substring(0,2), NumberStyles.HexNumber);
		byte b = byte.Parse(hex.Substring(2,2), NumberStyles.HexNumber);
		byte c = byte.Parse(hex.Substring(4,2), NumberStyles.HexNumber);
		return new Color32(a, b, c, 255);
	}
	
	public void NextMissions(bool animationCheck) {
		if (anim.isPlaying && animationCheck==true) {
			return;
		}
		
		for (int i=0; i<missionIcons.Length; i++) {
			// Stops filling mid-page when the mission list runs out. The remaining panels keep
			// their old contents, and the slide animation is skipped.
			if (missionIndex == MissionsText.MISSION_TEXT.Length) {
				return;
			}
			
			missionTexts[i].text = MissionsText.MISSION_TEXT [missionIndex].Replace(MissionsText.HACKER_NAME_PREFIX, hackerName);
			missionNumbers[i].text = MissionTimerGUI.MakeZeroBeforNumber(missionIndex + 1);
			
			missionPanels[i].GetComponent<Image>().color = colorDefault;
			// Parses the number back from the padded label to get the one-based mission number
			// that is compared with the level.
			int value = int.Parse(missionNumbers[i].text);
			componentsNewMission.ChangeFormIcon(missionIcons[i], value - 1);
			if (value ==player.Level) {
				missionPanels[i].GetComponent<Image>().color = colorSelect;
			}
			else if (value >player.Level) {
				missionTexts[i].text = MISSION_IS_LOCKED;
			}
			
			missionIndex++;
		}
		anim.Play(ANIMATION_SLIDE_NEXT);
	}
	
	public void PreviousMissions() {
		if (anim.isPlaying) {
			return;
		}

		if (missionIndex == 4) {
			return;
		}
		
		// Steps back two pages' worth: one to undo the page now shown and one to reach the page
		// before it. The check for 4 keeps the first page from going negative.
		missionIndex = missionIndex - 8;
		for (int i=0; i<missionIcons.Length; i++) {
			missionTexts[i].text = MissionsText.MISSION_TEXT [missionIndex].Replace(MissionsText.HACKER_NAME_PREFIX, hackerName);
			missionNumbers[i].text = MissionTimerGUI.MakeZeroBeforNumber(missionIndex + 1);
			
			missionPanels[i].GetComponent<Image>().color = colorDefault;
			int value = int.Parse(missionNumbers[i].text);
			componentsNewMission.ChangeFormIcon(missionIcons[i], value-1);
			if (value ==player.Level) {
				missionPanels[i].GetComponent<Image>().color = colorSelect;
			}
			else if (value >player.Level) {
				missionTexts[i].text = MISSION_IS_LOCKED;
			}
			
			missionIndex++;
		}
		anim.Play(ANIMATION_SLIDE_PREVIOUS);
	}
	
}
