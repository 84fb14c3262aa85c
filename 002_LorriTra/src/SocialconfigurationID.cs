namespace LorriTra
{
    /// <summary>
    /// Settings of the social features (values read with PlayerHelpers.GetSocialConfigurationValueById).
    /// LAST_REFRESH: seconds before the tennis club's friends data may be asked for again.
    /// </summary>
    public enum SocialconfigurationID
    {
        LAST_REFRESH,
    }
}
