namespace LorriTra.DataModel
{
    /// <summary>
    /// A player skill; parsed by name from CSV columns (see Helpers.ParseJoinHeader).
    /// </summary>
    public enum SkillType
    {
        Serve = 0,
    }
}
