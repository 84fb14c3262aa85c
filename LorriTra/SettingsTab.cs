namespace LorriTra
{
    /// <summary>
    /// The tabs of the settings screen; None while it is closed.
    /// </summary>
    public enum SettingsTab
    {
        None,
        GameOptions,
        GameSave,
        CustomerSupport,
    }
}
