namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Constants for dynamically positioning ad views at the top or bottom of a screen
    /// using their SetPosition methods.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Values follow declaration order from 0 for Top to 5 for BottomRight, so reordering
        /// changes any stored or passed integer.
        /// </summary>
        Top,

        Bottom,

        /// <summary>
        /// Anchored to the top left corner of the screen
        /// </summary>
        TopLeft,

        /// <summary>
        /// Anchored to the top right corner of the screen
        /// </summary>
        TopRight,

        /// <summary>
        /// Anchored to the bottom left edge of the screen
        /// </summary>
        BottomLeft,

        /// <summary>
        /// Anchored to the bottom right edge of the screen
        /// </summary>
        BottomRight
    }
}
