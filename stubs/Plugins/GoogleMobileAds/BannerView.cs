// Stand-in for the AdMob banner (GoogleMobileAds.Api.BannerView): loads when its unit id is not empty, logs what it shows.
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class BannerView
	{
		private readonly string adUnitId;
		private readonly AdSize adSize;
		private readonly AdPosition position;
		private bool loaded;

		public BannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
			this.adUnitId = adUnitId;
			this.adSize = adSize;
			this.position = position;
		}

		public void LoadAd(AdRequest request)
		{
			loaded = !string.IsNullOrEmpty(adUnitId);
			if (loaded)
				Debug.Log("AdMob banner " + adUnitId + " (" + adSize + ") shown at " + position);
			else
				Debug.Log("AdMob banner failed to load: no ad unit id");
		}

		public void Destroy()
		{
			if (loaded)
				Debug.Log("AdMob banner " + adUnitId + " destroyed");
			loaded = false;
		}
	}
}
