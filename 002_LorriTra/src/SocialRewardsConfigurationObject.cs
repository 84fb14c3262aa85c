using UnityEngine;

namespace LorriTra
{
    /// <summary>
    /// The hard currency the social features give once: for the first Facebook login and for the
    /// first like of the Facebook page.
    /// </summary>
    public class SocialRewardsConfigurationObject : ScriptableObject
    {
        public int firstLoginHCReward;
        public int firstLikeHCReward;
    }
}
