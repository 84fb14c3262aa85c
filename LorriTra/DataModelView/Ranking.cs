namespace LorriTra.DataModelView
{
    /// <summary>
    /// The ranking of the game state's profiles.
    /// </summary>
    public class Ranking
    {
        private readonly DataModel.GameState m_Source;

        public Ranking(DataModel.GameState source)
        {
            m_Source = source;
        }

        /// <summary>
        /// The rank of the profile with that id; 0 when the game has no such profile.
        /// </summary>
        public int GetRankOf(DataModel.PlayerProfileId id)
        {
            DataModel.PlayerProfile profile = m_Source.playerProfileDB.GetPlayerProfile(id);
            return profile != null ? profile.gameplay.rank : 0;
        }
    }
}
