/*
 * Two banner anchors, top and bottom; Top is the default value.
 */
namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents the positions you may specify to anchor a `BannerView` on the screen.
    /// </summary>
    public enum AdPosition
    {
        Top,
        Bottom
    }
}
