/*
 * Numbers ad networks and ad kinds from one to seven; zero matches no member.
 */
namespace GoogleMobileAds.Api
{
    public enum AdCompany
    {
        Admob = 1,
        HeyzapInter = 2,
        Chartboost = 3,
		HeyzapVid = 4,
		UnityVid = 5,
		ChartboostReward = 6,
		HeyzapReward = 7
    }
}
