namespace LorriTra
{
    /// <summary>
    /// The tabs of the settings screen; None while no tab is open.
    /// </summary>
    public enum SettingsTab
    {
        None,
        GameOptions,
        GameSave,
        CustomerSupport,
    }
}
