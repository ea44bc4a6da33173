namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Constants for defining an ad request's targeting-gender preference.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Unknown is 0, the default for an unset Gender.
        /// </summary>
        Unknown,

        Male,

        Female
    }
}
