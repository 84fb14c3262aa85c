namespace LorriTra.DataModel
{
    /// <summary>
    /// Key of one earning entry; UNIQUE_ENTRY holds a collapsed total.
    /// </summary>
    public enum EarningType
    {
        BASE_REWARD = 0,
        UNIQUE_ENTRY = 1,
    }
}
