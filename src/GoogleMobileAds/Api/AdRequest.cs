namespace GoogleMobileAds.Api
{
    /// <summary>
    /// A request to load an ad.
    /// </summary>
    public class AdRequest
    {
    }
}
