using UnityEngine;

namespace LorriTra
{
    /// <summary>
    /// The community gifts a player can be given.
    /// </summary>
    public class CommunityGiftObject : ScriptableObject
    {
        [SerializeField]
        private DataModel.CommunityGift[] m_Definitions = new DataModel.CommunityGift[] { };

        /// <summary>
        /// The gift with that id; null when none has it.
        /// </summary>
        public DataModel.CommunityGift GetCommunityGift(string communityGiftId)
        {
            foreach (DataModel.CommunityGift row in m_Definitions)
            {
                if (row.communityGiftId == communityGiftId)
                {
                    return row;
                }
            }
            return null;
        }
    }
}
