namespace LorriTra.DataModel
{
    /// <summary>
    /// How a chest's conditions combine.
    /// </summary>
    public enum ChestConditionAndOR
    {
        AND = 0,
        OR = 1,
    }
}
