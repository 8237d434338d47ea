/*
 * Loads the saved coin and diamond totals and the double-coins and double-diamonds flags from
 * PlayerPrefs at startup. It puts them on the Player found on the main camera object and mirrors
 * the totals into two TextMeshPro labels. Other components call the two public update methods
 * after changing the Player's totals, so the labels stay in step.
 */
using UnityEngine;

public class ComponentsMain : MonoBehaviour {

	public static readonly int DEFAULT_COINS_VALUE = 150;
	public static readonly int DEFAULT_DIAMONDS_VALUE = 10;

	private TMPro.TextMeshPro textCoins;
	private TMPro.TextMeshPro textDiamonds;
	
	private Player player;

	private void Awake() {
		player = GameObject.Find(MainPrefs.MAIN_CAMERA).GetComponent<Player>();
		
		textCoins = GameObject.Find(MainPrefs.TEXT_MESH_COINS).GetComponent<TMPro.TextMeshPro>();
		textDiamonds = GameObject.Find(MainPrefs.TEXT_MESH_DIAMONDS).GetComponent<TMPro.TextMeshPro>();

		// Runs after the lookups above because it writes to player and to both labels.
		UpdateGUIOnLaunchTheApp();

	}

	private void UpdateGUIOnLaunchTheApp() {
		// With no saved key, a new install starts at 150 coins and 10 diamonds.
		int coins = PlayerPrefs.GetInt(MainPrefs.PREFS_COINS, DEFAULT_COINS_VALUE);
		int diamonds = PlayerPrefs.GetInt(MainPrefs.PREFS_DIAMONDS, DEFAULT_DIAMONDS_VALUE);
		int isDoubleCoins = PlayerPrefs.GetInt (MainPrefs.PREFS_DOUBLE_COINS, 0);
		int isDoubleDiamonds = PlayerPrefs.GetInt (MainPrefs.PREFS_DOUBLE_DIAMONDS, 0);
		
		player.Coins = coins;
		player.Diamonds = diamonds;

		UpdateCoinsGUI ();
		UpdateDiamondsGUI ();

		// Only a stored value of exactly 1 turns a flag on. Any other value leaves the Player's
		// flag as it was and never sets it false.
		if (isDoubleCoins == 1) {
			player.IsDoubleCoins = true;
		}

		if (isDoubleDiamonds == 1) {
			player.IsDoubleDiamonds = true;
		}

	}
	
	public void UpdateCoinsGUI() {
		textCoins.text = player.Coins.ToString ();
	}
	
	public void UpdateDiamondsGUI() {
		textDiamonds.text = player.Diamonds.ToString ();
	}
	
}
