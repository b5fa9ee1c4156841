namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Use these constants when specifying gender using SetGender().
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Explicit values, with Unknown as zero, the default.
        /// </summary>
        Unknown = 0,
        Male = 1,
        Female = 2
    }
}
