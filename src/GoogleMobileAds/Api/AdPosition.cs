namespace GoogleMobileAds.Api
{
    /// <summary>
    /// The value specifying where on the screen the banner view should be placed.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Top is 0, so an unset AdPosition defaults to it.
        /// </summary>
        Top,
        Bottom
    }
}
