namespace LorriTra
{
    /// <summary>
    /// Settings of the social features (values read with PlayerHelpers.GetSocialConfigurationValueById).
    /// LAST_REFRESH: seconds before the tennis club's friends data may be asked for again.
    /// FIRST_LOGIN_REWARD, FIRST_LIKE_REWARD: the hard currency given once for the first Facebook login
    /// and for the first like of the Facebook page.
    /// </summary>
    public enum SocialconfigurationID
    {
        LAST_REFRESH,
        FIRST_LOGIN_REWARD,
        FIRST_LIKE_REWARD,
    }
}
