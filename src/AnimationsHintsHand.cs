/*
 * Runs a one-time tutorial of hand hints, where each hint's PlayerPrefs flag is 0 until it is
 * dismissed and 1 afterwards. Show methods read these flags to activate hint objects and to enable
 * or disable the shop button colliders, so the player is steered through the hints in order. Start
 * evaluates the policeman, shop and hacker hints; the desk and X hints appear only when their Show
 * methods are called. HideHint and HideHackerHint save the flag and hide the object, but other
 * hints are not re-evaluated until a Show method runs again.
 */
using UnityEngine;

public class AnimationsHintsHand : MonoBehaviour {

	public GameObject[] hints;
	public Collider colliderShopButton;
	public Collider colliderShopButtonLamp;
	/// <summary>
	/// Indices into hints, so the array needs at least five elements.
	/// </summary>
	public static readonly int HINT_POLICEMAN = 0;
	public static readonly int HINT_SHOP_BUTTON = 1;
	public static readonly int HINT_SHOP_BUTTON_DESK = 2;
	public static readonly int HINT_SHOP_BUTTON_X = 3;
	public static readonly int HINT_HACKER = 4;


	void Start () {
		ShowHandHintPoliceman ();
		ShowHandHintShop ();
		ShowHandHintHacker ();
	}



	public void ShowHandHintPoliceman(){
		int hintPoliceman = PlayerPrefs.GetInt (MainPrefs.PREFS_HINT_POLICEMAN, 0);
		if(hintPoliceman == 0){
			// The shop button cannot be tapped until the policeman hint has been dismissed.
			colliderShopButton.enabled = false;
			hints [HINT_POLICEMAN].SetActive(true);
		}else{
			colliderShopButton.enabled = true;
			hints [HINT_POLICEMAN].SetActive(false);
		}
	}

	public void ShowHandHintShop(){
		int hintPoliceman = PlayerPrefs.GetInt (MainPrefs.PREFS_HINT_POLICEMAN, 0);
		int hintShopButton = PlayerPrefs.GetInt (MainPrefs.PREFS_HINT_SHOP_BUTTON, 0);
		// Second step: e.g. policeman=1 and shop=0 shows it, while policeman=0 keeps it hidden.
		if(hintShopButton == 0 && hintPoliceman == 1){
			colliderShopButton.enabled = true;
			hints [HINT_SHOP_BUTTON].SetActive(true);
		}else{
			hints [HINT_SHOP_BUTTON].SetActive(false);
		}
	}

	public void ShowHandHintShopDesk(){
		int hintShopButton = PlayerPrefs.GetInt (MainPrefs.PREFS_HINT_SHOP_BUTTON_DESK, 0);
		if(hintShopButton == 0){
			colliderShopButtonLamp.enabled = false;
			hints [HINT_SHOP_BUTTON_DESK].SetActive(true);
			// While the desk hint is pending, the X hint is hidden so only one of them shows.
			hints [HINT_SHOP_BUTTON_X].SetActive(false);
		}else{
			colliderShopButtonLamp.enabled = true;
			hints [HINT_SHOP_BUTTON_DESK].SetActive(false);
		}
	}

	public void ShowHandHintShopX(){
		int hintShopButtonX = PlayerPrefs.GetInt (MainPrefs.PREFS_HINT_SHOP_BUTTON_X, 0);
		if(hintShopButtonX == 0){
			hints [HINT_SHOP_BUTTON_X].SetActive(true);
		}else{
			hints [HINT_SHOP_BUTTON_X].SetActive(false);
		}
	}

	public void HideHint(int hint){
               if (hint == HINT_POLICEMAN) {
                       PlayerPrefs.SetInt(MainPrefs.PREFS_HINT_POLICEMAN, 1);
                       hints[HINT_POLICEMAN].SetActive(false);
               } else if (hint == HINT_SHOP_BUTTON) {
                       PlayerPrefs.SetInt(MainPrefs.PREFS_HINT_SHOP_BUTTON, 1);
                       hints[HINT_SHOP_BUTTON].SetActive(false);
               } else if (hint == HINT_SHOP_BUTTON_DESK) {
                       colliderShopButtonLamp.enabled = true;
                       // Dismissing the desk hint also marks the shop button hint as done.
                       PlayerPrefs.SetInt(MainPrefs.PREFS_HINT_SHOP_BUTTON, 1);
                       PlayerPrefs.SetInt(MainPrefs.PREFS_HINT_SHOP_BUTTON_DESK, 1);
                       hints[HINT_SHOP_BUTTON_DESK].SetActive(false);
               } else if (hint == HINT_SHOP_BUTTON_X) {
                       PlayerPrefs.SetInt(MainPrefs.PREFS_HINT_SHOP_BUTTON_X, 1);
                       hints[HINT_SHOP_BUTTON_X].SetActive(false);
               }
	}
	public void HideHackerHint(){
			// The flag is saved only when the hint is visible, so calling this while it is hidden
			// changes nothing.
			if (hints[HINT_HACKER].activeSelf) {
				PlayerPrefs.SetInt(MainPrefs.PREFS_HINT_HACKER, 1);
				hints [HINT_HACKER].SetActive (false);
			}
	}

	public void ShowHandHintHacker(){
		int hintPoliceman = PlayerPrefs.GetInt (MainPrefs.PREFS_HINT_POLICEMAN, 0);
		int hintShopButton = PlayerPrefs.GetInt (MainPrefs.PREFS_HINT_SHOP_BUTTON, 0);
		int hintTableHacker = PlayerPrefs.GetInt (MainPrefs.PREFS_HINT_HACKER, 0);
		// Third step: needs the policeman and shop flags at 1 and the hacker flag still at 0.
		if(hintTableHacker == 0 && hintShopButton == 1 && hintPoliceman == 1){
			hints [HINT_HACKER].SetActive(true);
		}else{
			hints [HINT_HACKER].SetActive(false);
		}
	}
}
