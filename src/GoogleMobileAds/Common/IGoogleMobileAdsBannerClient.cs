#if ADS_NEW_SDKS  // Flag added to allow for backwards compatibility.

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// The Unity plugin talks to the Android SDK through this interface. It represents a dummy equivalent
    /// of the device-side BannerView.
    /// </summary>
    internal interface IGoogleMobileAdsBannerClient
    {
        /// <summary>
        /// Create an instance of a device-side Unity plugin banner client, corresponds to
        /// a BannerView instance on the device-side Unity plugin.
        /// </summary>
        /// <param name="adUnitId">The Ad Unit ID for the ad view, such as banner or smart banner.</param>
        /// <param name="adSize">The AdSize enumeration, stands for the size of the ad view,
        /// such as Banner, SmartBanner, IABBanner, MediumRectangle and Leaderboard.</param>
        /// <param name="position">The AdPosition enumeration, constants for dynamically
        /// positioning ad views at the top or bottom of a screen.</param>
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        /// <summary>
        /// Request a new ad loading onto the prepared banner view.
        /// Note: If your app is using the <c>IOnCustomRenderAdLoadedListener</c>
        /// interface in your GADCustomEventBanner implementation, the view object passed as
        /// an argument will be the adView of the prepared banner view.
        /// </summary>
        /// <param name="request">AdRequest structure that contains some basic informations
        /// for targeting purpose.</param>
        void LoadAd(AdRequest request);

        /// <summary>
        /// Show the prepared banner view.
        /// </summary>
        void ShowBannerView();

        /// <summary>
        /// Hide the banner view.
        /// </summary>
        void HideBannerView();

        /// <summary>
        /// Destroy the created banner view.
        /// </summary>
        void DestroyBannerView();
    }
}
#endif  // ADS_NEW_SDKS
