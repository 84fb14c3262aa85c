using LorriTra.DataModel;

namespace LorriTra
{
    /// <summary>
    /// The in-game notification badges, one counter per screen zone, kept in the game state's
    /// notification entities (so they are saved with it). Without a game state there are none.
    /// </summary>
    public class InGameNotificationManager
    {
        private static InGameNotificationManager m_Instance = null;

        public static InGameNotificationManager Instance
        {
            get
            {
                if (m_Instance == null)
                {
                    m_Instance = new InGameNotificationManager();
                }
                return m_Instance;
            }
        }

        /// <summary>
        /// Adds count notifications to the zone (its shown and its total count); with save, the
        /// game state is saved.
        /// </summary>
        public void AddNotification(InGameNotificationZoneType zone, int count, bool save)
        {
            GameState.InGameNotificationEntity entity = GetEntity(zone, true);
            if (entity == null)
            {
                return;
            }
            entity.notificationCount += count;
            entity.totalNotificationCount += count;
            if (save)
            {
                Game.SaveGameState();
            }
        }

        /// <summary>
        /// The number of notifications the zone shows; 0 for a zone that has none.
        /// </summary>
        public int GetNotificationDisplayCount(InGameNotificationZoneType zone)
        {
            GameState.InGameNotificationEntity entity = GetEntity(zone, false);
            return entity != null ? entity.notificationCount : 0;
        }

        /// <summary>
        /// Clears the notifications the zone shows (its total count stays); with save, the game
        /// state is saved.
        /// </summary>
        public void ResetNotification(InGameNotificationZoneType zone, bool save)
        {
            GameState.InGameNotificationEntity entity = GetEntity(zone, false);
            if (entity == null || entity.notificationCount == 0)
            {
                return;
            }
            entity.notificationCount = 0;
            if (save)
            {
                Game.SaveGameState();
            }
        }

        private GameState.InGameNotificationEntity GetEntity(InGameNotificationZoneType zone, bool create)
        {
            if (!Game.isAvailable)
            {
                return null;
            }
            foreach (GameState.InGameNotificationEntity entity in Game.currentGameState.notificationEntities)
            {
                if (entity.notificationType == zone)
                {
                    return entity;
                }
            }
            if (!create)
            {
                return null;
            }
            GameState.InGameNotificationEntity created = new GameState.InGameNotificationEntity();
            created.notificationType = zone;
            Game.currentGameState.notificationEntities.Add(created);
            return created;
        }
    }
}
