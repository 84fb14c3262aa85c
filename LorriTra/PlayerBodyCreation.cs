using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{
    /// <summary>
    /// Dresses a player's body from the profile's body parts: each image slot shows the sprite of
    /// the body-part id at the same index (slots past the ids are cleared).
    /// </summary>
    public class PlayerBodyCreation : MonoBehaviour
    {
        [SerializeField]
        private Image[] m_BodyPartImages = new Image[] { };

        /// <summary>
        /// Shows the body of the profile with that id; a profile the game doesn't hold clears the slots.
        /// </summary>
        public void SetPlayerBodySprites(DataModel.PlayerProfileId id)
        {
            DataModel.PlayerProfile profile = Game.currentGameState.playerProfileDB.GetPlayerProfile(id);
            for (int i = 0; i < m_BodyPartImages.Length; i++)
            {
                bool hasPart = profile != null && i < profile.personal.bodyPartsIds.Count;
                m_BodyPartImages[i].sprite = hasPart ? Sprites.GetSprite(profile.personal.bodyPartsIds[i]) : null;
            }
        }
    }
}
