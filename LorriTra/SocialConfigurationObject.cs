using System;
using UnityEngine;

namespace LorriTra
{
    /// <summary>
    /// The settings of the social features, one row a setting.
    /// </summary>
    public class SocialConfigurationObject : ScriptableObject
    {
        [Serializable]
        public class SocialConfiguration
        {
            public SocialconfigurationID id;
            public float value;
        }

        [SerializeField]
        private SocialConfiguration[] m_Definitions = new SocialConfiguration[] { };

        public SocialConfiguration[] definitions
        {
            get
            {
                return m_Definitions;
            }
        }
    }
}
