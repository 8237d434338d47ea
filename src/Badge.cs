/*
 * Shows a badge image fetched from the web once per launch. Start hides the renderer and fetches a
 * text value. If that value is not empty and differs from the stored URL preference, the image is
 * downloaded into the shared BadgeImages texture and the renderer is shown. When appStartedValue
 * is already set, the cached texture is reused and nothing is downloaded.
 */
using UnityEngine;
using System.Collections;

public class Badge : MonoBehaviour {

	public Renderer babyBadgeRenderer_1;

	private readonly string BADGE_1_ICON = "http://badges.example/android/ad_badge/badge_icon_hacker.png";
	private readonly string BADGE_1_LINK = "http://badges.example/android/ad_badge/badge_icon_hacker.txt";

	/// <summary>
	/// This field is static, so the fetched value outlives scene reloads and controls the reuse
	/// branch.
	/// </summary>
	public static string url_1 = string.Empty;

	private BadgeImages images;

	public static bool appStartedValue = false;

	void Start() {
		images = GameObject.Find (
			"Badge_Images").GetComponent<BadgeImages>();

		babyBadgeRenderer_1.gameObject.SetActive (false);

		StartCoroutine ("LoadTextFromWeb_1");
	}

	private IEnumerator LoadImageFromWeb_1 () {
		WWW www = new WWW (BADGE_1_ICON);
		yield return www;

		// If the download fails, the badge stays hidden.
		if (!string.IsNullOrEmpty (www.error)) {
			yield break;
		}

		www.LoadImageIntoTexture (images.badge);

		babyBadgeRenderer_1.material.mainTexture = images.badge;
		babyBadgeRenderer_1.gameObject.SetActive (true);
	}

	private IEnumerator LoadTextFromWeb_1 () {
		if (!appStartedValue) {
			WWW www = new WWW (BADGE_1_LINK);
			yield return www;
			
			url_1 = www.text;
			if (!url_1.Equals (string.Empty)) {
				string lastSavedURL = PlayerPrefs.GetString (MainPrefs.PREF_BUTTON_BADGE_1_LAST_URL, string.Empty);
				if (!lastSavedURL.Equals (url_1)) {
					StartCoroutine ("LoadImageFromWeb_1");
				}
			}
		} else {
			if(!url_1.Equals(string.Empty)){
				babyBadgeRenderer_1.material.mainTexture = images.badge;
				babyBadgeRenderer_1.gameObject.SetActive (true);			
			}
		}
	}

	void OnApplicationQuit () {
		appStartedValue = false;
	}

	void OnApplicationPause (bool pauseStatus) {

	}
}
