/*
 * Tracks how many times the game has been completed, keeps the count in PlayerPrefs and shows it
 * on a button and in a form. ResetGameComplete raises the count and restarts progress: it writes
 * fresh values to the Player object, to PlayerPrefs and to each display through Main, then ends on
 * the game-complete form. HighScore submits the count to a leaderboard through Main.
 */
using UnityEngine;
using TMPro;

public class ComponentsGameComplete : MonoBehaviour {

    public GameObject buttonGameComplete;
    public TextMeshPro textGameCompleteCount;
    public TextMeshPro textFormGameCompleteCount;
    public TextMeshPro textFormCongratulations;

    private Main main;

    /// <summary>
    /// {0} receives the count. The singular pattern is used only when the count is exactly 1.
    /// </summary>
    private string congratulationsPatternOne = "CONGRATULATIONS!\nYOU COMPLETE THE GAME {0} TIME";
    private string congratulationsPatternMoreThanOne = "CONGRATULATIONS!\nYOU COMPLETE THE GAME {0} TIMES";

    void Start() {
        main = GetComponent<Main>();
        InitButtonGameComplete();
    }

    /// <summary>
    /// GetInt without a default returns 0 for a key that has never been set, so a first run shows
    /// 0.
    /// </summary>
    private void InitButtonGameComplete() {
        int gameCompleteCount = PlayerPrefs.GetInt(
                MainPrefs.PREF_GAME_COMPLETE_COUNT);
        textGameCompleteCount.text = gameCompleteCount + "";
    }

    public void HighScore() {
        int gameCompleteCount = PlayerPrefs.GetInt(
                MainPrefs.PREF_GAME_COMPLETE_COUNT);
        main.GetGameAchievements().ReportScoreAndShowLeaderboard(
                gameCompleteCount, "YOUR_LEADERBOARD_ID");
    }

    /// <summary>
    /// Chooses the message by count: 0 gives the hint text, 1 the singular pattern and anything
    /// above 1 the plural pattern. A negative stored count leaves the previous message unchanged.
    /// </summary>
    public void UpdateGameComplete() {
        print("UpdateGameComplete");
        int gameCompleteCount = PlayerPrefs.GetInt(
                MainPrefs.PREF_GAME_COMPLETE_COUNT);
        if (gameCompleteCount == 0) {
            textFormCongratulations.text = "When you complete the game\nyou will gain huge bonuses\nby starting over.";
        } else if (gameCompleteCount == 1) {
            textFormCongratulations.text = string.Format(
                    congratulationsPatternOne, gameCompleteCount + "");
        } else if (gameCompleteCount > 1) {
            textFormCongratulations.text = string.Format(
                    congratulationsPatternMoreThanOne, gameCompleteCount + "");
        }
        textFormGameCompleteCount.text = gameCompleteCount + "";
    }

    /// <summary>
    /// The count is incremented before the reset so that the button shows the new total. Each reset
    /// step sets a Player field, saves it to PlayerPrefs and refreshes its display, keeping all
    /// three in step.
    /// </summary>
    public void ResetGameComplete() {
        int gameCompleteCount = PlayerPrefs.GetInt(
                MainPrefs.PREF_GAME_COMPLETE_COUNT);
        gameCompleteCount++;
        PlayerPrefs.SetInt(MainPrefs.PREF_GAME_COMPLETE_COUNT,
                gameCompleteCount);
        buttonGameComplete.SetActive(true);
        textGameCompleteCount.text = gameCompleteCount + "";
        // game restart
        main.GetPlayer().Coins = 500;
        PlayerPrefs.SetInt(MainPrefs.PREFS_COINS,main.GetPlayer().Coins);
        main.GetComponentsMain().UpdateCoinsGUI();
        main.GetPlayer().Level = 0;
        PlayerPrefs.SetInt(MainPrefs.PREFS_LEVEL,0);
        main.GetMissionTimerGUI().UpdateLevelGUI();
        main.GetPlayer().HDD = ProgressLevelValue.DEFAULT_HDD_VALUE;
        PlayerPrefs.SetInt(MainPrefs.PREFS_HDD_PROGRESS,
                main.GetPlayer().HDD);
        main.GetProgressLevelValue().UpdateProgressBarHDD(ProgressLevelValue.DEFAULT_HDD_VALUE);
        main.GetPlayer().Electricity = ProgressLevelValue.DEFAULT_ELECTRICITY_VALUE;
        PlayerPrefs.SetInt(MainPrefs.PREFS_ELECTRICITY_PROGRESS,
                main.GetPlayer().Electricity);
        main.GetProgressLevelValue().UpdateProgressBarElectricity(ProgressLevelValue.DEFAULT_ELECTRICITY_VALUE);
        main.GetPlayer().Desks = 0;
        PlayerPrefs.SetInt(MainPrefs.PREFS_DESK_COUNT,0);
        main.GetComponentsStore().UpdateDesksInRoom(0);
        main.GetPlayer().Servers = 0;
        PlayerPrefs.SetInt(MainPrefs.PREFS_SERVERS_COUNT,0);
        main.GetComponentsStore().UpdateServersInRoom(0);
        main.GetPlayer().Shelf = 0;
        PlayerPrefs.SetInt(MainPrefs.PREFS_SHELF_ENABLE,0);
        main.GetComponentsStore().UpdateShelfInRoom(0);
        main.GetPlayer().Books = 0;
        PlayerPrefs.SetInt(MainPrefs.PREFS_BOOKS_COUNT,0);
        main.GetComponentsStore().UpdateBooksInRoom(0);
        main.GetPlayer().Lamp = 0;
        PlayerPrefs.SetInt(MainPrefs.PREFS_LAMP_ENABLE,0);
        main.GetComponentsStore().UpdateLampInRoom(0);
        // Forms are hidden both before and after StartNewMission, so the game-complete form is the
        // last one shown when this method returns.
        main.HideAllForms();
        main.GetComponentsNewMission().StartNewMission(false);
        main.HideAllForms();
        main.ShowForm(Main.FORM_GAME_COMPLETE);
    }
}
