namespace LorriTra.DataModel
{
    /// <summary>
    /// Where a special offer layout places a block.
    /// </summary>
    public enum SpecialOfferPosition
    {
        NO_POSITION = 0,
        LEFT = 1,
        CENTER = 2,
        RIGHT = 3,
        MIDDLE_LEFT = 4,
        MIDDLE_RIGHT = 5,
    }
}
