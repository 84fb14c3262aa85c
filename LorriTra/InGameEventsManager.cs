using System.Collections.Generic;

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
        /// The events' layouts (pictures), matched by eventLayoutConfigID.
        /// </summary>
        public List<DataModel.InGameEventLayoutConfiguration> layoutConfigurations = new List<DataModel.InGameEventLayoutConfiguration>();

        /// <summary>
        /// Whether the tournament is the running event's tournament.
        /// </summary>
        public bool IsThisTournamentFromEvent(DataModel.TournamentDefinition definition)
        {
            return currentEvent != null && definition.tournamentDefinitionId == currentEvent.eventTournamentID;
        }

        /// <summary>
        /// Whether tournaments of that type are event tournaments.
        /// </summary>
        public bool IsThisTournamentFromEvent(DataModel.Tournament.TournamentType tournamentType)
        {
            return tournamentType == DataModel.Tournament.TournamentType.Event;
        }

        /// <summary>
        /// The layout of the running event when its configuration lists that achievement; null
        /// otherwise, or when the layout is unknown.
        /// </summary>
        public DataModel.InGameEventLayoutConfiguration GetInGameEventConfigurationFromAchievementFromConfig(string achievementId)
        {
            if (currentEvent == null || !currentEvent.achievementsIDS.Contains(achievementId))
            {
                return null;
            }
            return layoutConfigurations.Find(layout => layout.eventLayoutConfigID == currentEvent.eventLayoutConfigID);
        }
    }
}
