namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Constants for ad banner positions.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Screen anchors a banner can be placed at when created.
        /// </summary>
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight
    };
}
