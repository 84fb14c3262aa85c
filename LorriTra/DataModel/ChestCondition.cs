namespace LorriTra.DataModel
{
    /// <summary>
    /// A condition a chest in the bank must meet.
    /// </summary>
    public enum ChestCondition
    {
        None = 0,
    }
}
