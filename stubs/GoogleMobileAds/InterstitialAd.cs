// Stand-in for the AdMob plug-in (GoogleMobileAds.Api): an interstitial loads, reports IsLoaded,
// Show prints that an ad was shown and unloads it, and Destroy releases it.
using System;

namespace GoogleMobileAds.Api {

	public class AdRequest {
		public class Builder {
			public AdRequest Build () {
				return new AdRequest ();
			}
		}
	}

	public class InterstitialAd {
		private readonly string adUnitId;
		private bool loaded;

		public InterstitialAd (string adUnitId) {
			this.adUnitId = adUnitId;
		}

		public void LoadAd (AdRequest request) {
			loaded = true;
		}

		public bool IsLoaded () {
			return loaded;
		}

		public void Destroy () {
			loaded = false;
			Console.WriteLine ("Interstitial ad destroyed: " + adUnitId);
		}

		public void Show () {
			if (loaded) {
				Console.WriteLine ("Interstitial ad shown: " + adUnitId);
				loaded = false;
			}
		}
	}
}
