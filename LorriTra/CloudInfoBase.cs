namespace LorriTra
{
    /// <summary>
    /// What the server keeps about a cloud save: the player it was made with (name, levels, rank), where
    /// the career stood, when the save was last edited (Unix seconds), the player's profile and the
    /// URL to download the save from.
    /// </summary>
    public class CloudInfoBase
    {
        public string FacebookId;
        public string Name;
        public float TennisLevel;
        public int XpLevel;
        public int Rank;
        public int Career;
        public int Season;
        public int Week;
        public long LastEditionDate;
        public DataModel.PlayerProfile CloudPlayerProfile;
        public string CloudFileUrl;
    }
}
