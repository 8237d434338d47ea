/*
 * Shows or hides the rating button at startup based on a saved flag. HideRatingButton hides it for
 * now and, when asked to, saves the flag so it stays hidden on later launches.
 */
using UnityEngine;

public class ComponentsRating : MonoBehaviour {

	private GameObject ratingObj;
	
	private void Awake() {
		ratingObj = GameObject.Find(MainPrefs.BUTTON_RATING);
		
		ShowRating ();
	}
	
	public void HideRatingButton(bool hidePref) {
		if (hidePref) {
			PlayerPrefs.SetInt(MainPrefs.PREFS_RATING_BUTTON, 1);
		}
		ratingObj.SetActive (false);
	}
	
	public void ShowRating() {
		int isShowRating = PlayerPrefs.GetInt (MainPrefs.PREFS_RATING_BUTTON, 0);
		if (isShowRating == 0) {
			ratingObj.SetActive(true);
		}else{
			ratingObj.SetActive(false);
		}
	}

}
