namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Doesn't do anything, mainly used for annotating listeners for types used on the
    /// native Android and iOS SDK.
    /// </summary>
    internal interface IAdListener
    {
        /// <summary>
        /// Each method names one ad event; only the load failure carries a message.
        /// </summary>
        void FireAdLoaded();
        void FireAdFailedToLoad(string message);
        void FireAdOpened();
        void FireAdClosing();
        void FireAdClosed();
        void FireAdLeftApplication();
    }
}
