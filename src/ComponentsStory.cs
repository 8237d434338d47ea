/*
 * Shows the story form once, tracked by a PlayerPrefs flag. Start finds Main on the object named
 * MAIN_CAMERA. If the flag is still 0, it opens FORM_STORY, renames buttonX to the first-time name
 * and saves the flag as 1.
 */
using UnityEngine;

public class ComponentsStory : MonoBehaviour {

    private Main main;
    public GameObject buttonX;

    void Start() {

        main = GameObject.Find(MainPrefs.MAIN_CAMERA).GetComponent<Main>();
        ShowGameStoryOnce();
        
    }
    
    public GameObject GetButtonXName () {
        return buttonX;
    }
    
    void ShowGameStoryOnce () {
        
        int storyShown = PlayerPrefs.GetInt(MainPrefs.PREFS_GAME_STORY_FIRST_TIME, 0);
        
        if (storyShown == 0) {
            main.ShowForm(Main.FORM_STORY);
            buttonX.name = MainPrefs.BUTTON_STORY_X_FIRST_TIME;
            PlayerPrefs.SetInt(MainPrefs.PREFS_GAME_STORY_FIRST_TIME, 1);
        }
        
    }

}
