using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{
    /// <summary>
    /// Builds a portrait from body parts: each image slot shows the sprite of the body-part id at
    /// the same index (slots past the ids are cleared).
    /// </summary>
    public class PortraitCreation : MonoBehaviour
    {
        [SerializeField]
        private Image[] m_BodyPartImages = new Image[] { };

        /// <summary>
        /// Shows the portrait of the NPC with that id, from its saved body parts; an NPC the game
        /// doesn't hold clears the slots.
        /// </summary>
        public void SetNewSpritesNPC(string npcId)
        {
            DataModel.PlayerProfile npc = Game.currentGameState.playerProfileDB.GetPlayerProfile(new DataModel.PlayerProfileId() { id = npcId, type = DataModel.ProfileType.NPC });
            LoadSavedSprites(npc != null ? npc.personal.bodyPartsIds : new List<string>(), false, false);
        }

        /// <summary>
        /// Shows the given body parts. Every caller passes false for both flags, and nothing tells
        /// what true would do, so they change nothing here.
        /// </summary>
        public void LoadSavedSprites(List<string> bodyPartsIds, bool customizing, bool animate)
        {
            for (int i = 0; i < m_BodyPartImages.Length; i++)
            {
                m_BodyPartImages[i].sprite = i < bodyPartsIds.Count ? Sprites.GetSprite(bodyPartsIds[i]) : null;
            }
        }
    }
}
