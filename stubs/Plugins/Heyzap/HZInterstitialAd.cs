// Stand-in for the Heyzap interstitial ad (HZInterstitialAd): fetch, isAvailable and show by tag, kept in HeyzapAds.
public class HZInterstitialAd
{
	public static void fetch(string tag)
	{
		HeyzapAds.Interstitials.Fetch(tag);
	}

	public static bool isAvailable(string tag)
	{
		return HeyzapAds.Interstitials.IsAvailable(tag);
	}

	public static void show(string tag)
	{
		HeyzapAds.Interstitials.Show(tag);
	}
}
