/*
 * Reads the hide-ads preference in Awake. Ad code acts only while Show is 0, which is the default.
 */
using UnityEngine;

public class ShowAds : MonoBehaviour {

	private int adsShow;

	void Awake() {
		this.Show = PlayerPrefs.GetInt (MainPrefs.PREF_HIDE_ADS, 0);
	}

	public int Show {
		get { return adsShow; }
		set { adsShow = value; }
	}
}
