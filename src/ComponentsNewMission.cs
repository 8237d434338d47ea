/*
 * Prepares the new-mission briefing. It reads the saved level and hacker name, sets the character
 * icon and mission text, and swaps the start button to a start-over texture once every mission is
 * done. StartNewMission either routes to the start-over form or starts the mission timer, bonus
 * item and hints. The ChangeFormIcon overloads are shared with other screens to pick an icon from
 * the per-level character table.
 */
using UnityEngine;
using UnityEngine.UI;

public class ComponentsNewMission : MonoBehaviour {

	private TMPro.TextMeshPro textMission;
	public GameObject buttonStart;
	public Texture2D enableButton;
	public Texture2D startOver;
	
	public Renderer icon;
	public Texture2D texturePoliceman;
	public Texture2D textureWaitress;
	
	private Main main;
	
	private void Start() {
		main = GetComponent<Main>();
	}
	
	public void UpdateFormGUI() {
		textMission = GameObject.Find(MainPrefs.TEXT_MESH_MISSION_TEXT).GetComponent<TMPro.TextMeshPro>();
		// The saved level is used directly as a zero-based index into the mission texts, and a
		// value equal to their length means all missions are done.
		int level = PlayerPrefs.GetInt(MainPrefs.PREFS_LEVEL, 0);
		string hackerName = PlayerPrefs.GetString(MainPrefs.PREFS_HACKER_NAME, ComponentsHackerName.DEFAULT_HACKER_NAME);
		ChangeFormIcon (icon, level);
		if(level==MissionsText.MISSION_TEXT.Length) {
			textMission.text = "Hi " + hackerName + ", Thanks for your loyalty to complete all missions that I give you.\n" +
				"<color=yellow>You can start over and gain huge bonuses!</color>";
			buttonStart.GetComponent<Renderer>().material.mainTexture = startOver;
		}
		else {
			string missionText = MissionsText.MISSION_TEXT[level].Replace(MissionsText.HACKER_NAME_PREFIX, hackerName);
			textMission.text = missionText;
			buttonStart.GetComponent<Renderer>().material.mainTexture = enableButton;
		}
	}
	
	public void StartNewMission(bool checkStartOver) {
		// Passing false for checkStartOver skips the start-over redirect and begins a mission even
		// when all missions are complete.
		if (checkStartOver && main.GetPlayer().Level == MissionsText.MISSION_TEXT.Length) {
			main.HideAllForms();
			main.ShowForm(Main.FORM_START_OVER);
			return;
		}
		
		main.GetRandomBonusItem().ShowRandomItem();
		main.GetAnimationsHintsHands().HideHint(AnimationsHintsHand.HINT_POLICEMAN);
		main.GetAnimationsHintsHands().ShowHandHintShop();
		main.GetMissionTimerGUI().StartMission();
		main.HideAllForms();
	}
	
	public void ChangeFormIcon(Renderer icon, int level) {
		// An index one past the table end falls back to the policeman texture. A symbol that
		// matches neither constant leaves the texture unchanged.
		if (level == MissionCharacter.MISSION_CHARACTER.Length) {
			icon.material.mainTexture = texturePoliceman;
			return;
		}
		int symbol = MissionCharacter.MISSION_CHARACTER[level];
		if (symbol == MissionCharacter.POLICEMAN) {
			icon.material.mainTexture = texturePoliceman;
		} else if (symbol == MissionCharacter.WAITRESS) {
			icon.material.mainTexture = textureWaitress;
		}
	}
	
	/// <summary>
	/// Uses the same selection as the Renderer overload, applied to a UI RawImage.
	/// </summary>
	public void ChangeFormIcon(RawImage icon, int level) {
		if (level == MissionCharacter.MISSION_CHARACTER.Length) {
			icon.texture = texturePoliceman;
			return;
		}
		int symbol = MissionCharacter.MISSION_CHARACTER[level];
		if (symbol == MissionCharacter.POLICEMAN) {
			icon.texture = texturePoliceman;
		} else if (symbol == MissionCharacter.WAITRESS) {
			icon.texture = textureWaitress;
		}
	}
	
}
