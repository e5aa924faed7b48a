// Stand-in for the AdMob interstitial (GoogleMobileAds.Api.InterstitialAd): loads when its unit id is not empty, Show logs and uses it up.
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class InterstitialAd
	{
		private readonly string adUnitId;
		private bool loaded;

		public InterstitialAd(string adUnitId)
		{
			this.adUnitId = adUnitId;
		}

		public void LoadAd(AdRequest request)
		{
			loaded = !string.IsNullOrEmpty(adUnitId);
			if (!loaded)
				Debug.Log("AdMob interstitial failed to load: no ad unit id");
		}

		public bool IsLoaded()
		{
			return loaded;
		}

		public void Show()
		{
			if (!loaded) {
				Debug.Log("AdMob interstitial not loaded, nothing shown");
				return;
			}
			loaded = false;
			Debug.Log("AdMob interstitial " + adUnitId + " shown");
		}
	}
}
