using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // This is the interface that platforms's native implementation must implement.
    internal interface IGoogleMobileAdsInterstitialClient
    {
        void CreateInterstitialAd(string adUnitId);

        void LoadAd(AdRequest request);

        /// <summary>
        /// Lets callers check readiness before calling ShowInterstitial.
        /// </summary>
        bool IsLoaded();

        void ShowInterstitial();

        void DestroyInterstitial();
    }
}
