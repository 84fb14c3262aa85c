using System;
using UnityEngine;

namespace LorriTra
{
    /// <summary>
    /// The ads configuration: each ad unit's pacing and limits, the daily limits over all rewarded
    /// units and over all units (negative: unlimited), and the hard currency the world-map video
    /// rewards.
    /// </summary>
    public class AdsUnitConfigurationObject : ScriptableObject
    {
        [Serializable]
        public class AdsUnit
        {
            public DataModel.AdsUnitType type;
            public DataModel.AdsUnitConfig config;
            public DataModel.AdsUnitSegmentation segmentation;
        }

        [SerializeField]
        private AdsUnit[] m_AdsUnits = new AdsUnit[] { };

        [SerializeField]
        private int m_MaxRVPerDay = -1;

        [SerializeField]
        private int m_MaxAdsPerDay = -1;

        [SerializeField]
        private int m_HCRewardWorldMap = 0;

        public AdsUnit[] adsUnits
        {
            get
            {
                return m_AdsUnits;
            }
        }

        public int maxRVPerDay
        {
            get
            {
                return m_MaxRVPerDay;
            }
        }

        public int maxAdsPerDay
        {
            get
            {
                return m_MaxAdsPerDay;
            }
        }

        public int hcRewardWorldMap
        {
            get
            {
                return m_HCRewardWorldMap;
            }
        }
    }
}
