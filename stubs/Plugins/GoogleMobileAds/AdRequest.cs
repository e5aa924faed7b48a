// Stand-in for the AdMob ad request (GoogleMobileAds.Api.AdRequest and its Builder); no ad server is asked.
namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build()
			{
				return new AdRequest();
			}
		}
	}
}
