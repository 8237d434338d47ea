/*
 * Lets the player skip the running mission by paying diamonds. The form shows the level and the
 * skip price, and switches its button to a buy prompt when the price exceeds the player's
 * diamonds. Confirming either opens the diamond shop or deducts the price, refreshes the counter
 * and completes the mission.
 */
using UnityEngine;

public class ComponentsSkipMission : MonoBehaviour {

	public TMPro.TextMeshPro textLevel;
	public TMPro.TextMeshPro textDiamonds;
	public Renderer rendererButtonOK;
	public TMPro.TextMeshPro textButtonOK;
	public Texture2D textureButtonOK;
	public Texture2D textureButtonBuy;

	private Main main;
	
	private void Start() {
		main = GetComponent<Main>();
	}
	
	public void UpdateFormSkipMission() {
		textLevel.text = MissionTimerGUI.MakeZeroBeforNumber (main.GetPlayer().Level);
		textDiamonds.text = main.GetMissionTimerGUI ().GetSkipDiamondsValue ().ToString();
		
		// The same comparison is repeated in ClickOKorBUY, so the button label and the action it
		// takes agree.
		if (main.GetMissionTimerGUI().GetSkipDiamondsValue() > main.GetPlayer().Diamonds) {
			rendererButtonOK.material.mainTexture = textureButtonBuy;
			textButtonOK.text = "  BUY";
		}
		else {
			rendererButtonOK.material.mainTexture = textureButtonOK;
			textButtonOK.text = "OK";
		}
	}
	
	public void OpenForm() {
		// The form opens only when the skip price is positive.
		if (main.GetMissionTimerGUI ().GetSkipDiamondsValue () > 0) {
			main.HideAllForms ();
			main.ShowForm (Main.FORM_SKIP_MISSION);
		}
	}
	
	public void ClickOKorBUY() {
		if(main.GetMissionTimerGUI().GetSkipDiamondsValue() > main.GetPlayer().Diamonds) {
			// no money buy diamonds
			main.HideAllForms();
			main.ShowForm(Main.FORM_DIAMONDS);
		}
		else {
			main.GetPlayer().Diamonds -= main.GetMissionTimerGUI().GetSkipDiamondsValue();
			main.GetComponentsMain().UpdateDiamondsGUI();
			main.GetMissionTimerGUI().CompleteMission();
		}
	}

}
