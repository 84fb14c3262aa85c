using UnityEngine;

namespace LorriTra
{
    /// <summary>
    /// Configuration of the computer players.
    /// </summary>
    public class NPCConfigurationObject : ScriptableObject
    {
        public DataModel.RankingPotentialsNPCObject rankingPotentialsNPCObject;
    }
}
