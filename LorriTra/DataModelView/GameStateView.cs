namespace LorriTra.DataModelView
{
    /// <summary>
    /// View over the running game state (Game.gameState).
    /// </summary>
    public class GameStateView
    {
        public readonly DataModel.GameState _source;

        private readonly Players m_Players;

        private readonly Ranking m_Ranking;

        public GameStateView(DataModel.GameState source)
        {
            _source = source;
            m_Players = new Players(source);
            m_Ranking = new Ranking(source);
        }

        public Players players
        {
            get
            {
                return m_Players;
            }
        }

        public Ranking ranking
        {
            get
            {
                return m_Ranking;
            }
        }

        /// <summary>
        /// The screen the player is on, as analytics names it; the screens set it when they show.
        /// </summary>
        public AppAnalytics.ScreenName screenName { get; set; }
    }
}
