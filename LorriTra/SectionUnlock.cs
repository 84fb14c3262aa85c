using UnityEngine;

namespace LorriTra
{
    /// <summary>
    /// The sections of the game that open as the player plays through it, each from an experience
    /// level of the managed player.
    /// </summary>
    public class SectionUnlock : ScriptableObject
    {
        [SerializeField]
        private DataModel.SectionUnlockDefinition[] m_Definitions = new DataModel.SectionUnlockDefinition[0];

        public DataModel.SectionUnlockDefinition[] definitions
        {
            get
            {
                return m_Definitions;
            }
        }

        /// <summary>
        /// True when the managed player's experience level reaches the section's; a section the
        /// table does not name is never locked, and nothing is unlocked before a game is loaded.
        /// </summary>
        public bool IsUnlocked(string sectionId)
        {
            if (!Game.isAvailable)
            {
                return false;
            }
            foreach (DataModel.SectionUnlockDefinition definition in m_Definitions)
            {
                if (definition.sectionId == sectionId)
                {
                    return Game.currentGameState.playerProfileDB.player.currency.experienceLevel >= definition.experienceLevel;
                }
            }
            return true;
        }
    }
}
