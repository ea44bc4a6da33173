#if ADS_NEW_SDKS  // Flag added to allow for backwards compatibility.

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// The Unity plugin talks to the Android SDK through this interface. It represents a dummy equivalent
    /// of the device-side InterstitialAd.
    /// </summary>
    internal interface IGoogleMobileAdsInterstitialClient
    {

        /// <summary>
        /// Create an instance of a device-side Unity plugin interstitial client,
        /// corresponds to an InterstitialAd instance on the device-side Unity plugin.
        /// </summary>
        /// <param name="adUnitId">The Ad Unit ID for the interstitial ad.</param>
        void CreateInterstitialAd(string adUnitId);

        /// <summary>
        /// Request a new ad loading onto the prepared interstitial ad.
        /// Note: If your app is using the <c>IOnCustomRenderAdLoadedListener</c>
        /// interface in your GADCustomEventBanner implementation, the view object passed as
        /// an argument will be the rootView of the prepared interstitial ad.
        /// </summary>
        /// <param name="request">AdRequest structure that contains some basic informations for targeting purpose.</param>
        void LoadAd(AdRequest request);

        /// <summary>
        /// Return the loading state of an ad, whether it finished loading or not.
        /// </summary>
        /// <returns><c>bool</c> values which represents ad loading state.</returns>
        bool IsLoaded();

        /// <summary>
        /// Show the prepared interstitial page with ads.
        /// </summary>
        void ShowInterstitial();

        /// <summary>
        /// Remove the interstitial ad from the interstitial ad view.
        /// </summary>
        void DestroyInterstitial();
    }
}
#endif  // ADS_NEW_SDKS
