namespace LorriTra.DataModel
{
    /// <summary>
    /// Where a chest's thematic image is placed.
    /// </summary>
    public enum PositionChestThematicImage
    {
        NO_CHEST_POPUP_THEMATIC_POSITION = 0,
    }
}
