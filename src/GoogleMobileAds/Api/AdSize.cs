namespace GoogleMobileAds.Api
{
    /// <summary>
    /// The size of a banner.
    /// </summary>
    public class AdSize
    {
        /// <summary>
        /// As wide as the screen, with a height that suits the screen.
        /// </summary>
        public static readonly AdSize SmartBanner = new AdSize();

        private AdSize()
        {
        }
    }
}
