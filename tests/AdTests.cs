/*
 * Builds the menu's ad objects, runs a frame so they start, then raises ad flags in PlayerPrefs
 * and checks the log lines and the Google Analytics hits that result. Raise sets a flag and runs
 * the one frame the ad caller needs to act on it.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class AdTests : GameTest
{
	/// <summary>The menu's ad objects: DB with the placements as its defaults, the SDK ids, the ad caller.</summary>
	static AdCallerScript Menu (string id, bool launchAd, params int[] placements)
	{
		DB db = Make ("DB").AddComponent<DB> ();
		db.DefaultLoad = placements [0]; db.DefaultPause = placements [1]; db.DefaultGameOver = placements [2];
		db.DefaultLevelClear = placements [3]; db.DefaultReward = placements [4];
		var sdk = Make ("SDK").AddComponent<InitializeSDK> ();
		// One id serves three SDKs. An empty id, as in the second test, leaves those networks
		// without ads.
		sdk.HeyzapID = sdk.AdmobInter = sdk.UnityID = id;
		sdk.AdmobBanner = id + "-banner";
		var ads = Make ("Ads").AddComponent<AdCallerScript> ();
		ads.launchAd = launchAd;
		ads.displayBanner = true;
		Host.Frame ();
		return ads;
	}

	static void Raise (string flag) { PlayerPrefs.SetInt (flag, 1); Host.Frame (); }

	[Fact]
	public void StartsTheSdksWithTheInspectorIdsAndShowsEachConfiguredNetwork ()
	{
		Menu ("id1", true, 1, 5, 0, 0, 7);
		Assert.True (Logged ("Heyzap started with publisher id id1"));
		Assert.True (Logged ("Unity Ads initialized with game id id1"));
		Assert.True (Logged ("AdMob banner id1-banner"));
		// The launch ad is expected between 1.9 s and 2.1 s after start, so the two runs bracket
		// it.
		Host.Run (1.9f);
		Assert.False (Logged ("AdMob interstitial id1 shown"));
		Host.Run (0.2f);
		Assert.True (Logged ("AdMob interstitial id1 shown"));
		Raise ("Pause");
		Assert.True (Logged ("Unity Ads video shown for game id id1"));
		Raise ("RewardVideo");
		Assert.True (Logged ("Heyzap incentivized video shown for tag default"));
		// With every configured network able to show, no miss or exception is reported.
		Assert.Empty (GoogleAnalyticsV3.instance.hits);
	}

	[Fact]
	public void MissingNetworksFallToTheNextLogTheMissAndResetEveryFlag ()
	{
		// No ids: only Chartboost, cached by the ad caller itself, has ads.
		Menu ("", false, 0, 1, 8, 0, 7);
		// Set with no frame after it, so Pause and RewardVideo are both up in the same frame.
		// After that frame all five flags read 0.
		PlayerPrefs.SetInt ("RewardVideo", 1);
		Raise ("Pause");
		Assert.True (Logged ("Chartboost interstitial shown at Default"));
		Assert.All (new[] { "Load", "Pause", "GameOver", "LevelClear", "RewardVideo" }, f => Assert.Equal (0, PlayerPrefs.GetInt (f)));
		Raise ("RewardVideo");
		Assert.True (Logged ("Chartboost rewarded video shown at Default"));
		// The third reward raise is expected to miss Chartboost and fall back, recorded as the
		// only hit so far.
		Raise ("RewardVideo");
		Assert.Equal (new[] { "LogEvent Ad Package, Heyzap Reward, Chartboost Missed, 1" }, GoogleAnalyticsV3.instance.hits);
		// Placement 8 for game over is expected to log a Default Value exception hit and show a
		// second Chartboost interstitial.
		Raise ("GameOver");
		Assert.Contains ("LogEvent Ad Package, Exceptions, Default Value, 1", GoogleAnalyticsV3.instance.hits);
		Assert.Equal (2, Debug.lines.Count (l => l == "Chartboost interstitial shown at Default"));
	}

	[Fact]
	public void TheFiveButtonsRaiseTheirFlags ()
	{
		Make ("Ads").AddComponent<DisplayAdsScript> ();
		Host.Frame ();
		string[] flags = { "Load", "Pause", "GameOver", "LevelClear", "RewardVideo" };
		for (int i = 0; i < flags.Length; i++) {
			TapButton (i);
			// No ad caller clears the flags, so earlier ones stay set. After tapping button 2 the
			// expected flags are 1,1,1,0,0.
			Assert.Equal (flags.Select ((f, j) => j <= i ? 1 : 0), flags.Select (f => PlayerPrefs.GetInt (f)));
		}
	}
}
