// Stand-in for the mobile ads plugin: the ad request type its client interfaces name (not the plugin's code).
namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
	}
}
