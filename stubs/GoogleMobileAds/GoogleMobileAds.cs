// Stand-in for the Google Mobile Ads plugin: the request and size types that its interfaces name, and a
// stand-in for the platform's interstitial client, which reaches no network and shows its ad as a console line.
using System;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api {
    public class AdRequest {
    }

    public class AdSize {
    }
}

namespace GoogleMobileAds {
    internal class InterstitialClient : IGoogleMobileAdsInterstitialClient {
        private string adUnitId;
        private bool loaded;

        public void CreateInterstitialAd (string adUnitId) {
            this.adUnitId = adUnitId;
        }

        public void LoadAd (AdRequest request) {
            loaded = true;
        }

        public bool IsLoaded () {
            return loaded;
        }

        public void ShowInterstitial () {
            Console.WriteLine("Interstitial shown: " + adUnitId);
            loaded = false;
        }

        public void DestroyInterstitial () {
            loaded = false;
        }
    }
}
