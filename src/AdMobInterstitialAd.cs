/*
 * Manages one interstitial ad for an object that also carries ShowAds, and every action runs only
 * while ShowAds.Show is 0. Awake loads the first ad. Each successful show sets canRequest, and
 * Update then counts 45 seconds before loading the next ad.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class AdMobInterstitialAd : MonoBehaviour {

	public static readonly float REQUEST_AD_DELAY = 45.0f;

	private GoogleMobileAds.Api.InterstitialAd interstitial;

	private ShowAds ads;
	private float timerRequest;
	private bool canRequest;

	void Awake() {
		this.ads = GetComponent<ShowAds> ();
		if (ads.Show == 0) {
			RequestInterstitial ();
		}
	}
	
	void Update() {
		if (this.canRequest) {
			this.timerRequest += Time.deltaTime;
			if (this.timerRequest > REQUEST_AD_DELAY) {
				RequestInterstitial ();
				this.timerRequest = 0;
				this.canRequest = false;
			}
		}
	}

	/// <summary>
	/// The previous instance is destroyed before it is replaced, so only one ad object is held at a
	/// time.
	/// </summary>
	private void RequestInterstitial () {
		if (ads.Show == 0) {
			string adUnitId = "YOUR_ADMOB_INTERSTITIAL_AD_UNIT_ID";
			if (this.interstitial != null) {
				this.interstitial.Destroy();
			}
			this.interstitial = new InterstitialAd(adUnitId);

			AdRequest request = new AdRequest.Builder().Build();

			this.interstitial.LoadAd(request);
		}
	}

	public bool IsInterstitialAdReady () {
		if (ads.Show == 0) {
			return this.interstitial.IsLoaded();
		}
		return false;
	}

	public void ShowInterstitial () {
		if (ads.Show == 0) {
			if (IsInterstitialAdReady ()) {
				this.interstitial.Show();
				this.canRequest = true;
			}
		}
	}

	public void ShowRandomInterstitial () {
		if (ads.Show == 0) {
			if (this.IsInterstitialAdReady()) {
				// Range with integer bounds excludes the upper bound, so number is 0 or 1 and
				// about half the calls show the ad. A skipped call keeps the loaded ad for later.
				int number = Random.Range(0, 2);
				if (number == 0) {
					this.interstitial.Show();
					this.canRequest = true;
				}
			}
		}
	}
}
