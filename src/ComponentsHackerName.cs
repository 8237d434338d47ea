/*
 * Loads the saved hacker name into the input field, falling back to "Hacker", and writes edited
 * text back to PlayerPrefs, saving immediately.
 */
using UnityEngine;
using UnityEngine.UI;

public class ComponentsHackerName : MonoBehaviour {

    public static readonly string DEFAULT_HACKER_NAME = "Hacker";

    public InputField inputHackerName;

    public void UpdateFormGUI() {
        inputHackerName.text = PlayerPrefs.GetString(
                MainPrefs.PREFS_HACKER_NAME, DEFAULT_HACKER_NAME);
    }

    public void ChangeHackerName() {
        PlayerPrefs.SetString(MainPrefs.PREFS_HACKER_NAME, inputHackerName.text);
        PlayerPrefs.Save();
    }
}
