// Stand-in for the Heyzap incentivized (rewarded) video ad (HZIncentivizedAd): fetch, isAvailable and show by tag, kept in HeyzapAds.
public class HZIncentivizedAd
{
	public static void fetch(string tag)
	{
		HeyzapAds.Incentivized.Fetch(tag);
	}

	public static bool isAvailable(string tag)
	{
		return HeyzapAds.Incentivized.IsAvailable(tag);
	}

	public static void show(string tag)
	{
		HeyzapAds.Incentivized.Show(tag);
	}
}
