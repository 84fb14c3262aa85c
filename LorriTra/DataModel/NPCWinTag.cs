namespace LorriTra.DataModel
{
    /// <summary>
    /// Tag an NPC profile carries about its wins.
    /// </summary>
    public enum NPCWinTag
    {
        NoNPCWinTag = 0,
    }
}
