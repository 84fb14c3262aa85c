using System;
using System.Collections.Generic;

namespace LorriTra
{
    /// <summary>
    /// The reminders the world map shows, each with the condition of the game state that calls for
    /// it; the reminders due are kept in the game state's reminder system.
    /// </summary>
    public class ReminderManager
    {
        /// <summary>
        /// Facebook cloud auto-save: due while its in-game notice must show and the settings where it
        /// is turned on were not seen.
        /// </summary>
        public const string ID_REMINDER_FACEBOOK_CLOUD_AUTOSAVE = "ID_REMINDER_FACEBOOK_CLOUD_AUTOSAVE";

        private static ReminderManager m_Instance = null;

        private readonly Dictionary<string, Func<DataModel.GameState, bool>> m_Conditions = new Dictionary<string, Func<DataModel.GameState, bool>>
        {
            { ID_REMINDER_FACEBOOK_CLOUD_AUTOSAVE, state => state.socialInfo != null && state.socialInfo.facebookCloudAutoSaveMustDiplayIngameNotification && !state.socialInfo.facebookCloudAutoSaveSettingsSeen },
        };

        public static ReminderManager Instance
        {
            get
            {
                if (m_Instance == null)
                {
                    m_Instance = new ReminderManager();
                }
                return m_Instance;
            }
        }

        /// <summary>
        /// Checks every reminder's condition against the game state: a reminder is kept due while
        /// its condition holds and dropped once it no longer does.
        /// </summary>
        public void CheckConditionForAllReminderOnWorldMapShow()
        {
            if (!Game.isAvailable)
            {
                return;
            }
            DataModel.GameState state = Game.currentGameState;
            if (state.reminderSystem == null)
            {
                state.reminderSystem = new DataModel.ReminderSystem();
            }
            foreach (KeyValuePair<string, Func<DataModel.GameState, bool>> reminder in m_Conditions)
            {
                bool due = reminder.Value(state);
                bool pending = state.reminderSystem.pendingReminders.Contains(reminder.Key);
                if (due && !pending)
                {
                    state.reminderSystem.pendingReminders.Add(reminder.Key);
                }
                else if (!due && pending)
                {
                    state.reminderSystem.pendingReminders.Remove(reminder.Key);
                }
            }
        }
    }
}
