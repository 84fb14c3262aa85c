namespace LorriTra
{
    /// <summary>
    /// The in-game event running, if any.
    /// </summary>
    public class InGameEventsManager
    {
        private static InGameEventsManager m_Instance = null;

        public static InGameEventsManager Instance
        {
            get
            {
                if (m_Instance == null)
                {
                    m_Instance = new InGameEventsManager();
                }
                return m_Instance;
            }
        }

        /// <summary>
        /// The configuration of the running event; null when no event runs.
        /// </summary>
        public DataModel.InGameEventConfiguration currentEvent = null;

        /// <summary>
        /// Whether the tournament is the running event's tournament.
        /// </summary>
        public bool IsThisTournamentFromEvent(DataModel.TournamentDefinition definition)
        {
            return currentEvent != null && definition.tournamentDefinitionId == currentEvent.eventTournamentID;
        }
    }
}
