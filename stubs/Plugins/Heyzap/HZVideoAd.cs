// Stand-in for the Heyzap video ad (HZVideoAd): fetch, isAvailable and show by tag, kept in HeyzapAds.
public class HZVideoAd
{
	public static void fetch(string tag)
	{
		HeyzapAds.Videos.Fetch(tag);
	}

	public static bool isAvailable(string tag)
	{
		return HeyzapAds.Videos.IsAvailable(tag);
	}

	public static void show(string tag)
	{
		HeyzapAds.Videos.Show(tag);
	}
}
