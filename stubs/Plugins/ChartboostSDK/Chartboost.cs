// Stand-in for the Chartboost SDK (ChartboostSDK.Chartboost): a cached location is available, showing logs and uses it up.
using System.Collections.Generic;
using UnityEngine;

namespace ChartboostSDK
{
	public static class Chartboost
	{
		private static readonly List<CBLocation> interstitials = new List<CBLocation>();
		private static readonly List<CBLocation> rewardedVideos = new List<CBLocation>();

		public static void cacheInterstitial(CBLocation location)
		{
			// Caching takes effect at once here, with no network load or didCacheInterstitial
			// event, unlike the SDK.
			Cache(interstitials, location);
		}

		public static bool hasInterstitial(CBLocation location)
		{
			return interstitials.Contains(location);
		}

		public static void showInterstitial(CBLocation location)
		{
			Show(interstitials, location, "interstitial");
		}

		public static void cacheRewardedVideo(CBLocation location)
		{
			Cache(rewardedVideos, location);
		}

		public static bool hasRewardedVideo(CBLocation location)
		{
			return rewardedVideos.Contains(location);
		}

		public static void showRewardedVideo(CBLocation location)
		{
			Show(rewardedVideos, location, "rewarded video");
		}

		private static void Cache(List<CBLocation> cached, CBLocation location)
		{
			if (!cached.Contains(location))
				cached.Add(location);
		}

		private static void Show(List<CBLocation> cached, CBLocation location, string kind)
		{
			if (cached.Remove(location))
				Debug.Log("Chartboost " + kind + " shown at " + location);
			else
				Debug.Log("Chartboost " + kind + " not cached at " + location + ", nothing shown");
		}
	}
}
