/*
 * Keeps one interstitial client for all calls, creating it and starting its first load on the
 * first call, then shows an ad whenever one is loaded and at once loads the next.
 */
using GoogleMobileAds;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

/// <summary>
/// Shows the interstitial ad; the scene sets its ad unit id.
/// </summary>
public static class GameSettings {

    public static string interstitialAdUnitId;

    private static IGoogleMobileAdsInterstitialClient interstitial;

    public static void ShowInterstitialBanner () {
        if (interstitial == null) {
            interstitial = new InterstitialClient();
            interstitial.CreateInterstitialAd(interstitialAdUnitId);
            interstitial.LoadAd(new AdRequest());
        }
        // This check runs right after the first load too, so whether the first call already shows
        // an ad depends on the client reporting loaded at once.
        if (interstitial.IsLoaded()) {
            interstitial.ShowInterstitial();
            interstitial.LoadAd(new AdRequest());
        }
    }
}
