/*
 * Builds the mission-complete reward screen. UpdateFormGUI rolls random amounts of coins,
 * diamonds, HDD and electricity and adds a bonus scaled by the stored count of completed runs. It
 * shows both on labels and requests any level achievements that have been reached. ClickOK then
 * credits the held amounts to the Player, caps HDD and electricity at their default maximums, and
 * refreshes the main counters and progress bars. The four reward fields carry state between the
 * two calls, so UpdateFormGUI must run before ClickOK for the credited amounts to match what was
 * shown.
 */
using UnityEngine;

public class ComponentsMissionComplete : MonoBehaviour {

	private TMPro.TextMeshPro textCoins;
	private TMPro.TextMeshPro textDiamonds;
	private TMPro.TextMeshPro textHDD;
	private TMPro.TextMeshPro textElectricity;

	public GameObject textBonusCoins;
	public GameObject textBonusDiamonds;
	public GameObject textBonusHDD;
	public GameObject textBonusElectricity;
	
	private int coins = 0;
	private int diamonds = 0;
	private int hdd = 0;
	private int electricity = 0;

	public Renderer icon;

	private Main main;
	
	private void Awake() {
		main = GetComponent<Main>();
	}

	/// <summary>
	/// Every threshold from 1 to 150 that the level has reached requests its achievement unless
	/// that threshold's PlayerPrefs flag is nonzero. The checks add up, so level 12 requests the 1,
	/// 2, 5 and 10 achievements. This method only reads the flags.
	/// </summary>
	private void SetAchievement(int level) {
		if (level>=1) {
			int check = PlayerPrefs.GetInt(MainPrefs.PREFS_REACHED_LEVEL_01, 0);
			if(check==0) {
				main.GetGameAchievements().SetAchievement("ACHIEVEMENT_ID_LEVEL_01");
			}
		}

		if (level>=2) {
			int check = PlayerPrefs.GetInt(MainPrefs.PREFS_REACHED_LEVEL_02, 0);
			if(check==0) {
				main.GetGameAchievements().SetAchievement("ACHIEVEMENT_ID_LEVEL_02");
			}
		}

		if (level>=5) {
			int check = PlayerPrefs.GetInt(MainPrefs.PREFS_REACHED_LEVEL_05, 0);
			if(check==0) {
				main.GetGameAchievements().SetAchievement("ACHIEVEMENT_ID_LEVEL_05");
			}
		}

		if (level>=10) {
			int check = PlayerPrefs.GetInt(MainPrefs.PREFS_REACHED_LEVEL_10, 0);
			if(check==0) {
				main.GetGameAchievements().SetAchievement("ACHIEVEMENT_ID_LEVEL_10");
			}
		}

		if (level>=15) {
			int check = PlayerPrefs.GetInt(MainPrefs.PREFS_REACHED_LEVEL_15, 0);
			if(check==0) {
				main.GetGameAchievements().SetAchievement("ACHIEVEMENT_ID_LEVEL_15");
			}
		}

		if (level>=25) {
			int check = PlayerPrefs.GetInt(MainPrefs.PREFS_REACHED_LEVEL_25, 0);
			if(check==0) {
				main.GetGameAchievements().SetAchievement("ACHIEVEMENT_ID_LEVEL_25");
			}
		}

		if (level>=35) {
			int check = PlayerPrefs.GetInt(MainPrefs.PREFS_REACHED_LEVEL_35, 0);
			if(check==0) {
				main.GetGameAchievements().SetAchievement("ACHIEVEMENT_ID_LEVEL_35");
			}
		}

		if (level>=45) {
			int check = PlayerPrefs.GetInt(MainPrefs.PREFS_REACHED_LEVEL_45, 0);
			if(check==0) {
				main.GetGameAchievements().SetAchievement("ACHIEVEMENT_ID_LEVEL_45");
			}
		}

		if (level>=55) {
			int check = PlayerPrefs.GetInt(MainPrefs.PREFS_REACHED_LEVEL_55, 0);
			if(check==0) {
				main.GetGameAchievements().SetAchievement("ACHIEVEMENT_ID_LEVEL_55");
			}
		}

		if (level>=65) {
			int check = PlayerPrefs.GetInt(MainPrefs.PREFS_REACHED_LEVEL_65, 0);
			if(check==0) {
				main.GetGameAchievements().SetAchievement("ACHIEVEMENT_ID_LEVEL_65");
			}
		}

		if (level>=75) {
			int check = PlayerPrefs.GetInt(MainPrefs.PREFS_REACHED_LEVEL_75, 0);
			if(check==0) {
				main.GetGameAchievements().SetAchievement("ACHIEVEMENT_ID_LEVEL_75");
			}
		}

		if (level>=85) {
			int check = PlayerPrefs.GetInt(MainPrefs.PREFS_REACHED_LEVEL_85, 0);
			if(check==0) {
				main.GetGameAchievements().SetAchievement("ACHIEVEMENT_ID_LEVEL_85");
			}
		}

		if (level>=95) {
			int check = PlayerPrefs.GetInt(MainPrefs.PREFS_REACHED_LEVEL_95, 0);
			if(check==0) {
				main.GetGameAchievements().SetAchievement("ACHIEVEMENT_ID_LEVEL_95");
			}
		}

		if (level>=100) {
			int check = PlayerPrefs.GetInt(MainPrefs.PREFS_REACHED_LEVEL_100, 0);
			if(check==0) {
				main.GetGameAchievements().SetAchievement("ACHIEVEMENT_ID_LEVEL_100");
			}
		}

		if (level>=110) {
			int check = PlayerPrefs.GetInt(MainPrefs.PREFS_REACHED_LEVEL_110, 0);
			if(check==0) {
				main.GetGameAchievements().SetAchievement("ACHIEVEMENT_ID_LEVEL_110");
			}
		}

		if (level>=120) {
			int check = PlayerPrefs.GetInt(MainPrefs.PREFS_REACHED_LEVEL_120, 0);
			if(check==0) {
				main.GetGameAchievements().SetAchievement("ACHIEVEMENT_ID_LEVEL_120");
			}
		}

		if (level>=130) {
			int check = PlayerPrefs.GetInt(MainPrefs.PREFS_REACHED_LEVEL_130, 0);
			if(check==0) {
				main.GetGameAchievements().SetAchievement("ACHIEVEMENT_ID_LEVEL_130");
			}
		}

		if (level>=140) {
			int check = PlayerPrefs.GetInt(MainPrefs.PREFS_REACHED_LEVEL_140, 0);
			if(check==0) {
				main.GetGameAchievements().SetAchievement("ACHIEVEMENT_ID_LEVEL_140");
			}
		}

		if (level>=150) {
			int check = PlayerPrefs.GetInt(MainPrefs.PREFS_REACHED_LEVEL_150, 0);
			if(check==0) {
				main.GetGameAchievements().SetAchievement("ACHIEVEMENT_ID_LEVEL_150");
			}
		}

	}
	
	public void UpdateFormGUI() {
		// Player level counts from one, while ChangeFormIcon takes a zero-based table index, hence
		// the minus one.
		main.GetComponentsNewMission().ChangeFormIcon(icon, main.GetPlayer().Level - 1);
		
		textCoins = GameObject.Find(MainPrefs.TEXT_MESH_MISSION_COMPLETE_COINS).GetComponent<TMPro.TextMeshPro>();
		textDiamonds = GameObject.Find(MainPrefs.TEXT_MESH_MISSION_COMPLETE_DIAMONDS).GetComponent<TMPro.TextMeshPro>();
		textHDD = GameObject.Find(MainPrefs.TEXT_MESH_MISSION_COMPLETE_HDD).GetComponent<TMPro.TextMeshPro>();
		textElectricity = GameObject.Find(MainPrefs.TEXT_MESH_MISSION_COMPLETE_ELECTRICITY).GetComponent<TMPro.TextMeshPro>();

		// No default is passed, so a missing key reads as 0 and the bonus branch below is skipped.
		int countComplete = PlayerPrefs.GetInt (MainPrefs.PREF_GAME_COMPLETE_COUNT);
		
		// The base coin reward grows by one per level, so level 10 gives 170.
		coins = 160 + main.GetPlayer().Level;
		// get random diamonds
		diamonds = Random.Range (1, 5);
		// get random hdd
		hdd = Random.Range (1, 5);
		// Random.Range with int arguments excludes the upper bound, so each roll is 1 to 4. HDD
		// and electricity therefore become 1 to 4 store increments.
		hdd = ComponentsStore.INCREASE_HDD_VALUE * hdd;
		// get random electricity
		electricity = Random.Range (1, 5);
		electricity = ComponentsStore.INCREASE_ELECTRICITY_VALUE * electricity;
		
		// These labels show only the base rolls. The bonus is added to the fields afterwards and
		// is shown separately on the bonus labels.
		textCoins.text = coins.ToString ();
		textDiamonds.text = diamonds.ToString ();
		textHDD.text = hdd.ToString ();
		textElectricity.text = electricity.ToString ();

		if (countComplete > 0) {
			textBonusCoins.SetActive(true);
			textBonusDiamonds.SetActive(true);
			textBonusHDD.SetActive(true);
			textBonusElectricity.SetActive(true);

			// With countComplete 3, coins gain 48, diamonds gain 3, and HDD and electricity gain
			// three store increments each, matching the "+" texts set below.
			coins += 16 * countComplete;
			diamonds += countComplete;
			hdd += ComponentsStore.INCREASE_HDD_VALUE * countComplete;
			electricity += ComponentsStore.INCREASE_ELECTRICITY_VALUE * countComplete;

			textBonusCoins.GetComponent<TMPro.TextMeshPro>().text = "+" + (16 * countComplete);
			textBonusDiamonds.GetComponent<TMPro.TextMeshPro>().text = "+" + countComplete;
			textBonusHDD.GetComponent<TMPro.TextMeshPro>().text = "+" + (ComponentsStore.INCREASE_HDD_VALUE * countComplete);
			textBonusElectricity.GetComponent<TMPro.TextMeshPro>().text = "+" + (ComponentsStore.INCREASE_ELECTRICITY_VALUE * countComplete);
		}
		else {
			textBonusCoins.SetActive(false);
			textBonusDiamonds.SetActive(false);
			textBonusHDD.SetActive(false);
			textBonusElectricity.SetActive(false);
		}

		SetAchievement(main.GetPlayer().Level);
	}

	public void ClickOK() {
		// Credits the amounts computed by the last UpdateFormGUI. This method does not reset those
		// fields.
		main.GetPlayer().Coins += coins;
		main.GetPlayer().StatisticsAllCoinsCount += coins;
		main.GetPlayer().Diamonds += diamonds;
		main.GetPlayer().StatisticsAllDiamondsCount += diamonds;
		main.GetPlayer().HDD += hdd;
		// Clamping after the addition keeps HDD at or below the default maximum, and any reward
		// beyond it is dropped.
		if (main.GetPlayer().HDD>ProgressLevelValue.DEFAULT_HDD_VALUE) {
			main.GetPlayer().HDD = ProgressLevelValue.DEFAULT_HDD_VALUE;
		}
		main.GetPlayer().Electricity += electricity;
		if (main.GetPlayer().Electricity>ProgressLevelValue.DEFAULT_ELECTRICITY_VALUE) {
			main.GetPlayer().Electricity = ProgressLevelValue.DEFAULT_ELECTRICITY_VALUE;
		}
		
		// Refreshes the main-screen labels and progress bars so they show the new totals.
		main.GetComponentsMain().UpdateCoinsGUI();
		main.GetComponentsMain().UpdateDiamondsGUI();
		main.GetProgressLevelValue().UpdateProgressBarHDD(main.GetPlayer().HDD);
		main.GetProgressLevelValue().UpdateProgressBarElectricity(main.GetPlayer().Electricity);
		
	}
	
}
