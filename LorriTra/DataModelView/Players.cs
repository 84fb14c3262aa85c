namespace LorriTra.DataModelView
{
    /// <summary>
    /// The profiles of the game state; firstPlayer is the managed player's.
    /// </summary>
    public class Players
    {
        private readonly DataModel.GameState m_Source;

        private PlayerProfile m_FirstPlayer;

        public Players(DataModel.GameState source)
        {
            m_Source = source;
        }

        /// <summary>
        /// The view over playerProfileDB.player, made again only when that profile is replaced.
        /// </summary>
        public PlayerProfile firstPlayer
        {
            get
            {
                DataModel.PlayerProfile player = m_Source.playerProfileDB.player;
                if (player == null)
                {
                    return null;
                }
                if (m_FirstPlayer == null || m_FirstPlayer._source != player)
                {
                    m_FirstPlayer = new PlayerProfile(player);
                }
                return m_FirstPlayer;
            }
        }
    }
}
