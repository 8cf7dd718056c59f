namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Gender constants, for use with AdRequest.Builder.SetGender().
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// This is the default value, which indicates that the user has not specified their gender.
        /// </summary>
        Unknown,

        /// <summary>
        /// Indicates that user's gender is male.
        /// </summary>
        Male,

        /// <summary>
        /// Indicates that the user's  gender is female.
        /// </summary>
        Female
    }
}
