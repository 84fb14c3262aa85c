namespace LorriTra.DataModel
{
    /// <summary>
    /// Kind of item an event loot piece unlocks. PlayerPortraitCustomization, the contract default, is deliberately not 0.
    /// </summary>
    public enum InGameEventUnlockItemType
    {
        None = 0,
        PlayerPortraitCustomization = 1,
    }
}
