namespace LorriTra
{
    /// <summary>
    /// Where the cloud save popups stand: none showing, or the restore chosen at the start of the app.
    /// </summary>
    public enum DorrobexCloudPopupState
    {
        None,
        StartAppRestoration,
    }
}
