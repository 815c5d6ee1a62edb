/*
 * Gender values for ad requests; Unknown is the default zero value.
 */
namespace GoogleMobileAds.Api
{
    /// <summary>
    /// A description of the general gender one may identify with.
    /// </summary>
    public enum Gender
    {
        Unknown,

        Male,

        Female
    }
}
