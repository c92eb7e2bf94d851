using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // This is the interface that platforms's native implementation must implement.
    internal interface IGoogleMobileAdsBannerClient
    {
        // Creation
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        // Banner state.
        void LoadAd(AdRequest request);

        void ShowBannerView();

        void HideBannerView();

        /// <summary>
        /// Unlike HideBannerView, this ends the banner made by CreateBannerView.
        /// </summary>
        void DestroyBannerView();
    }
}
