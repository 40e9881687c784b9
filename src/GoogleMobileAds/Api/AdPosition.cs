namespace GoogleMobileAds.Api
{
    /// <summary>
    /// The position where a banner or native express ad should be placed within your game.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Position at top of screen, horizontally centered.
        /// </summary>
        Top,

        /// <summary>
        /// Position at bottom of screen, horizontally centered.
        /// </summary>
        Bottom,

        /// <summary>
        /// Position in top-left corner of screen.
        /// </summary>
        TopLeft,

        /// <summary>
        /// Position in top-right corner of screen.
        /// </summary>
        TopRight,

        /// <summary>
        /// Position in bottom-left corner of screen.
        /// </summary>
        BottomLeft,

        /// <summary>
        /// Position in bottom-right corner of screen.
        /// </summary>
        BottomRight,

        /// <summary>
        /// Position at center of screen, both verticallly and horizontally.
        /// </summary>
        Center
    }
}
