namespace LorriTra.DataModel
{
    /// <summary>
    /// Kind of profile a PlayerProfileId names.
    /// </summary>
    public enum ProfileType
    {
        Player = 0,
        NPC = 1,
        CPU = 2,
        DefaultNPC = 3,
        FRIEND = 4,
        Joker = 5,
    }
}
