namespace GoogleMobileAds.Api
{
    /// <summary>
    /// AdPosition values for defining the position on a screen 
    /// where the adview will be displayed.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// The top of the screen.
        /// </summary>
        Top,

        /// <summary>
        /// The bottom of the screen.
        /// </summary>
        Bottom,
    }
}
