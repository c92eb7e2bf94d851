namespace GoogleMobileAds.Api
{
    /// <summary>
    /// The value specifying the user's gender.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Unknown is 0, so an unset Gender defaults to it.
        /// </summary>
        Unknown,
        Male,
        Female
    }
}
