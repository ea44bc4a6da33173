#if ADS_NEW_SDKS  // Flag added to allow for backwards compatibility.

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Corresponds to the AdListener in the Android SDK, it represents the device-side
    /// thread that's responsible for handling ad UI callbacks for both banner and 
    /// interstitial ads.
    /// </summary>
    internal interface IAdListener
    {
        /// <summary>
        /// AdLoaded is invoked when an ad is successfully loaded.
        /// </summary>
        void FireAdLoaded();

        /// <summary>
        /// AdFailedToLoad is invoked when an ad request fails. The error code is normally one
        /// of the constant error codes in the AdRequest class.
        /// </summary>
        /// <param name="message">The message describing failure.</param>
        void FireAdFailedToLoad(string message);

        /// <summary>
        /// Called when an ad opens an overlay that covers the screen.
        /// </summary>
        void FireAdOpened();

        /// <summary>
        /// AdClosing is invoked just before the ad is closed.
        /// </summary>
        void FireAdClosing();

        /// <summary>
        /// AdClosed is invoked when the ad interstitial is closed (i.e., dismissed to return the
        /// user to the app).
        /// </summary>
        void FireAdClosed();

        /// <summary>
        /// Called when an ad leaves the application (e.g., to go to the browser).
        /// </summary>
        void FireAdLeftApplication();
    }
}
#endif  // ADS_NEW_SDKS
