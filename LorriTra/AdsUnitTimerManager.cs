using System;
using System.Collections.Generic;
using LorriTra.DataModel;
using UnityEngine;

namespace LorriTra
{
    /// <summary>
    /// Paces the ad units: one AdsUnitTimer per unit of the ads configuration, read from the game
    /// state's adsUnitData and written back there (the world-map video has no counters there; its
    /// timer lives for the session). The first use on a new day starts every unit afresh.
    /// </summary>
    public class AdsUnitTimerManager
    {
        private const string GEVENT_ADS_UNIT_UPDATED = "GEVENT_ADS_UNIT_UPDATED";

        private static AdsUnitTimerManager m_Instance = null;

        /// <summary>
        /// Built on first use for the current game state, and built again when another state is
        /// loaded.
        /// </summary>
        public static AdsUnitTimerManager Instance
        {
            get
            {
                if (m_Instance == null || m_Instance.m_GameState != Game.currentGameState)
                {
                    if (m_Instance != null)
                    {
                        GlobalEvents.RemoveListener<bool>(GEVENT_ADS_UNIT_UPDATED, m_Instance.OnAdsUnitUpdated);
                    }
                    m_Instance = new AdsUnitTimerManager(Game.currentGameState);
                    GlobalEvents.AddListener<bool>(GEVENT_ADS_UNIT_UPDATED, m_Instance.OnAdsUnitUpdated);
                }
                m_Instance.ResetIfNewDay();
                return m_Instance;
            }
        }

        private readonly GameState m_GameState;
        private readonly GameState.AdsUnitData m_Data;
        private readonly Dictionary<AdsUnitType, AdsUnitTimer> m_Timers = new Dictionary<AdsUnitType, AdsUnitTimer>();

        private AdsUnitTimerManager(GameState gameState)
        {
            m_GameState = gameState;
            if (gameState != null)
            {
                if (gameState.adsUnitData == null)
                {
                    gameState.adsUnitData = new GameState.AdsUnitData();
                }
                m_Data = gameState.adsUnitData;
            }
            else
            {
                m_Data = new GameState.AdsUnitData();
            }

            AdsUnitConfigurationObject configuration = GameConfiguration.adsUnitConfiguration;
            if (configuration == null)
            {
                Debug.LogError("AdsUnitTimerManager> No ads configuration");
                return;
            }
            foreach (AdsUnitConfigurationObject.AdsUnit unit in configuration.adsUnits)
            {
                long ticks = 0, ticksTimerStart = 0;
                int index = 0, nbViews = 0;
                switch (unit.type)
                {
                    case AdsUnitType.STAFF:
                        ticks = m_Data.ticksStaff; ticksTimerStart = m_Data.ticksStaffTimerStart; index = m_Data.indexStaff; nbViews = m_Data.nbViewsForDayStaff;
                        break;
                    case AdsUnitType.TRAINING:
                        ticks = m_Data.ticksTraining; ticksTimerStart = m_Data.ticksTrainingTimerStart; index = m_Data.indexTraining; nbViews = m_Data.nbViewsForDayTraining;
                        break;
                    case AdsUnitType.ENERGY:
                        ticks = m_Data.ticksEnergy; ticksTimerStart = m_Data.ticksEnergyTimerStart; index = m_Data.indexEnergy; nbViews = m_Data.nbViewsForDayEnergy;
                        break;
                    case AdsUnitType.HARD_CURRENCY:
                        ticks = m_Data.ticksHardCurrency; ticksTimerStart = m_Data.ticksHardCurrencyTimerStart; index = m_Data.indexHardCurrency; nbViews = m_Data.nbViewsForDayHardCurrency;
                        break;
                    case AdsUnitType.SOFT_CURRENCY:
                        ticks = m_Data.ticksSoftCurrency; ticksTimerStart = m_Data.ticksSoftCurrencyTimerStart; index = m_Data.indexSoftCurrency; nbViews = m_Data.nbViewsForDaySoftCurrency;
                        break;
                    case AdsUnitType.INTER_WORLD_MAP:
                        nbViews = m_Data.nbViewsForDayInterWordMap;
                        break;
                    case AdsUnitType.INTER_POST_MATCH:
                        nbViews = m_Data.nbViewsForDayInterPostMatch;
                        break;
                }
                m_Timers[unit.type] = new AdsUnitTimer(ticks, ticksTimerStart, index, unit.config, unit.segmentation, nbViews);
            }
        }

        /// <summary>
        /// The unit's timer; null for a unit the configuration lacks.
        /// </summary>
        public AdsUnitTimer GetTimer(AdsUnitType type)
        {
            AdsUnitTimer timer;
            m_Timers.TryGetValue(type, out timer);
            return timer;
        }

        /// <summary>
        /// Counts a view of the unit for today and writes the counters back to the game state.
        /// </summary>
        public void IncrementDailyCounter(AdsUnitType type)
        {
            AdsUnitTimer timer = GetTimer(type);
            if (timer == null)
            {
                Debug.LogError("AdsUnitTimerManager> No ad unit " + type);
                return;
            }
            timer.IncrementDailyCounter();
            SaveToGameState();
        }

        /// <summary>
        /// Whether the rewarded videos of all units together stay under the configuration's daily
        /// limit (negative: unlimited).
        /// </summary>
        public bool HasRemainingForAllRVAdsUnitThisDay()
        {
            return HasRemaining(GameConfiguration.adsUnitConfiguration.maxRVPerDay, false);
        }

        /// <summary>
        /// Whether the ads of all units together, interstitials included, stay under the
        /// configuration's daily limit (negative: unlimited).
        /// </summary>
        public bool HasRemainingForAllAdsUnitThisDay()
        {
            return HasRemaining(GameConfiguration.adsUnitConfiguration.maxAdsPerDay, true);
        }

        private bool HasRemaining(int maxPerDay, bool withInterstitials)
        {
            if (maxPerDay < 0)
            {
                return true;
            }
            int nbViews = 0;
            foreach (KeyValuePair<AdsUnitType, AdsUnitTimer> timer in m_Timers)
            {
                if (withInterstitials || !IsInterstitial(timer.Key))
                {
                    nbViews += timer.Value.NbViewsThisDay;
                }
            }
            return nbViews < maxPerDay;
        }

        private static bool IsInterstitial(AdsUnitType type)
        {
            return type == AdsUnitType.INTER_WORLD_MAP || type == AdsUnitType.INTER_POST_MATCH;
        }

        /// <summary>
        /// On the first use of a new day, every unit starts afresh (no view counted, no wait).
        /// </summary>
        private void ResetIfNewDay()
        {
            long today = DateTime.Now.Date.Ticks;
            if (m_Data.lastDayTicks == today)
            {
                return;
            }
            if (m_Data.lastDayTicks != 0)
            {
                foreach (AdsUnitTimer timer in m_Timers.Values)
                {
                    timer.ResetTimer();
                }
            }
            m_Data.lastDayTicks = today;
            SaveToGameState();
        }

        private void OnAdsUnitUpdated(bool updated)
        {
            SaveToGameState();
        }

        /// <summary>
        /// Writes every unit's timer, series index, series start and views of the day into the
        /// game state's adsUnitData; the next save of the game keeps them.
        /// </summary>
        public void SaveToGameState()
        {
            foreach (KeyValuePair<AdsUnitType, AdsUnitTimer> pair in m_Timers)
            {
                AdsUnitTimer timer = pair.Value;
                switch (pair.Key)
                {
                    case AdsUnitType.STAFF:
                        m_Data.ticksStaff = timer.Ticks; m_Data.ticksStaffTimerStart = timer.TicksTimerStart; m_Data.indexStaff = timer.IndexSerie; m_Data.nbViewsForDayStaff = timer.NbViewsThisDay;
                        break;
                    case AdsUnitType.TRAINING:
                        m_Data.ticksTraining = timer.Ticks; m_Data.ticksTrainingTimerStart = timer.TicksTimerStart; m_Data.indexTraining = timer.IndexSerie; m_Data.nbViewsForDayTraining = timer.NbViewsThisDay;
                        break;
                    case AdsUnitType.ENERGY:
                        m_Data.ticksEnergy = timer.Ticks; m_Data.ticksEnergyTimerStart = timer.TicksTimerStart; m_Data.indexEnergy = timer.IndexSerie; m_Data.nbViewsForDayEnergy = timer.NbViewsThisDay;
                        break;
                    case AdsUnitType.HARD_CURRENCY:
                        m_Data.ticksHardCurrency = timer.Ticks; m_Data.ticksHardCurrencyTimerStart = timer.TicksTimerStart; m_Data.indexHardCurrency = timer.IndexSerie; m_Data.nbViewsForDayHardCurrency = timer.NbViewsThisDay;
                        break;
                    case AdsUnitType.SOFT_CURRENCY:
                        m_Data.ticksSoftCurrency = timer.Ticks; m_Data.ticksSoftCurrencyTimerStart = timer.TicksTimerStart; m_Data.indexSoftCurrency = timer.IndexSerie; m_Data.nbViewsForDaySoftCurrency = timer.NbViewsThisDay;
                        break;
                    case AdsUnitType.INTER_WORLD_MAP:
                        m_Data.nbViewsForDayInterWordMap = timer.NbViewsThisDay;
                        break;
                    case AdsUnitType.INTER_POST_MATCH:
                        m_Data.nbViewsForDayInterPostMatch = timer.NbViewsThisDay;
                        break;
                }
            }
        }
    }
}
