// Stand-in for the mobile ads plugin: the banner size type its client interface names (not the plugin's code).
namespace GoogleMobileAds.Api
{
	public class AdSize
	{
	}
}
