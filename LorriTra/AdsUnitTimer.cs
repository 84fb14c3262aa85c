/*
 * Tracks one ad unit's cooldown timer, its position in a series of rewarded-video views and its
 * view count for the day, and decides whether a rewarded video or interstitial may be shown. The
 * timers are stored and restored as DateTime ticks, so the state survives between sessions. A
 * rewarded view advances the series and pushes the cooldown forward. An interstitial must pass
 * match-count gates read from the shared game state and a random roll before IronSourceManager
 * displays it. A static helper turns a remaining TimeSpan into localized button text.
 */
using System;
using LorriTra.DataModel;
using UnityEngine;

namespace LorriTra
{
    public class AdsUnitTimer
    {
        private DateTime m_Timer;
        private DateTime m_TimerStart;
        private int m_IndexSerie;
        private AdsUnitConfig m_Config;
        private int m_NbViewsThisDay;

        private AdsUnitSegmentation m_SegmentationConfig;
        
        public AdsUnitTimer(long ticks, long ticksTimerStart, int index, AdsUnitConfig config, AdsUnitSegmentation segmentationConfig, int nbViewsThisDay)
        {
            // A tick value of 0 means no saved time, so the timer starts at the current local time
            // and the unit is available at once.
            if (ticks == 0)
            {
                m_Timer = System.DateTime.Now;
            }
            else
            {
                m_Timer = new DateTime(ticks);
            }
            
            if (ticksTimerStart == 0)
            {
                m_TimerStart = System.DateTime.Now;
            }
            else
            {
                m_TimerStart = new DateTime(ticksTimerStart);
            }
            
            m_IndexSerie = index;
            m_Config = config;
            m_SegmentationConfig = segmentationConfig;
            m_NbViewsThisDay = nbViewsThisDay;
        }

        public int IndexSerie
        {
            get => m_IndexSerie;
            set => m_IndexSerie = value;
        }

        public long Ticks => m_Timer.Ticks;

        public DateTime Timer => m_Timer;

        public long TicksTimerStart => m_TimerStart.Ticks;

        public DateTime TimerStart => m_TimerStart;

        public AdsUnitConfig Config => m_Config;
        public AdsUnitSegmentation SegmentationConfig => m_SegmentationConfig;

        public int NbViewsThisDay
        {
            get => m_NbViewsThisDay;
            set => m_NbViewsThisDay = value;
        }

        /// <summary>
        /// If the timer is already in the past, the delay is counted from now rather than from the
        /// old timer. This keeps an old timer from swallowing the new cooldown.
        /// </summary>
        void AddSeconds(int seconds)
        {
            if (m_Timer.CompareTo(DateTime.Now) < 0)
            {
                m_Timer = DateTime.Now;
            }
            
            m_Timer = m_Timer.AddSeconds(seconds);
        }

        /// <summary>
        /// Moves the timer earlier with no clamp to the current time. A negative argument moves it
        /// later instead.
        /// </summary>
        public void SubstractSeconds(int seconds)
        {
            TimeSpan newTimeSpan = new TimeSpan(0, 0, seconds);
            m_Timer = m_Timer.Subtract(newTimeSpan);
        }
        
        public void ResetTimer(AdsUnitType type)
        {
        }

        /// <summary>
        /// A missing segmentation config or a negative maxPerDay means no daily limit. With
        /// maxPerDay 3, the unit stays available only while m_NbViewsThisDay is 0, 1 or 2.
        /// </summary>
        public bool HasRemainingForThisDay()
        {
            if (m_SegmentationConfig == null || m_SegmentationConfig.maxPerDay < 0)
                return true;
            
            return m_NbViewsThisDay < m_SegmentationConfig.maxPerDay;
        }

        public void ShowNextVideo()
        {
            if (!PlayerCanSeeNextVideo())
            {
                Debug.LogError("You can't see next video");
                ToDisplay();
                return;
            }

            ToDisplay();
            
            // timeToAdd must hold at least one entry. Index 0 is the fallback when the series
            // index runs past the end of the list.
            int timeToSubstract =  m_Config.timeToAdd[0];
            if (m_Config.timeToAdd.Count > m_IndexSerie)
            {
                timeToSubstract = m_Config.timeToAdd[m_IndexSerie];
            }

            m_IndexSerie++;
            
            // The series length is the smaller of the list size and clientParameter. For example,
            // with timeToAdd [60, 120, 300], clientParameter 2 and index 1, the delay is 120. The
            // index becomes 2, which reaches the limit, so the series restarts at 0 and the
            // cooldown is pushed 120 seconds.
            int nbViewsToReset = m_Config.timeToAdd.Count;
            if (m_SegmentationConfig != null && m_SegmentationConfig.clientParameter < nbViewsToReset)
                nbViewsToReset = m_SegmentationConfig.clientParameter;

            if (m_IndexSerie >= nbViewsToReset)
            {
                m_TimerStart = DateTime.Now;
                m_IndexSerie = 0;
            }
            
            AddSeconds(timeToSubstract);
            
            IncrementDailyCounter();
            // Listeners are notified only after the timer, index and counter are all updated.
            GlobalEvents.PushEvent("GEVENT_ADS_UNIT_UPDATED", true);
            ToDisplay();
        }

        public void ShowNextInterstitial(int nbViewsAllInter = 0)
        {
            if (!Game.isAvailable || Game.currentGameState == null)
                return;

            if (Game.currentGameState.adsUnitData == null)
                return;
            
            if (nbViewsAllInter == 0)
            {
                nbViewsAllInter = m_NbViewsThisDay;
            }
            
            if (!PlayerCanSeeNextInterstitial(nbViewsAllInter))
                return;

            // The int overload of Random.Range excludes its maximum, so value falls in 0..100.
            // With displayProbability 30, only values 0 to 29 pass, which is 30 of 101 outcomes.
            int value = UnityEngine.Random.Range(0, 100 + 1);
            
            if (value >= m_SegmentationConfig.displayProbability)
                return;
            
            // The match counter restarts here, once the display is committed, so the gap checks in
            // PlayerCanSeeNextInterstitial count from this interstitial.
            Game.currentGameState.adsUnitData.matchToWaitBeforeNextInter = 0;

            // This steps the post-update gap down toward the normal gap, one match per display,
            // but never on the day's first display, because the counter is incremented only
            // afterward. With a normal gap of 2, a post-update gap of 5 and a buffer of 0, the
            // buffer climbs to 3 and then stops, so the effective gap goes 5, 4, 3, 2.
            if (m_SegmentationConfig.nbOfMatchesBetweenDisplaysPostUpdate - Game.currentGameState.adsUnitData.postUpdateBuffer > m_SegmentationConfig.nbOfMatchesBetweenDisplays && m_NbViewsThisDay > 0)
            {
                Game.currentGameState.adsUnitData.postUpdateBuffer++;
            }
            
            IncrementDailyCounter();
            
            IronSourceManager.Instance.DisplayInterstitial();
        }

        public void IncrementDailyCounter()
        {
            m_NbViewsThisDay++;
        }
        
        public bool PlayerCanSeeNextVideo()
        {
            if (!HasRemainingForThisDay() ||
                !AdsUnitTimerManager.Instance.HasRemainingForAllRVAdsUnitThisDay() ||
                !AdsUnitTimerManager.Instance.HasRemainingForAllAdsUnitThisDay()) 
                return false;
            
            // The cooldown blocks only at the start of a series. Later views in the same series
            // are allowed while the timer is still running.
            if (m_Timer.CompareTo(System.DateTime.Now) > 0 && m_IndexSerie == 0)
            {
                return false;
            }

            return true;
        }

        public bool PlayerCanSeeNextInterstitial(int nbViewsAllInter = 0)
        {
            if (!Game.isAvailable || Game.currentGameState == null)
                return false;

            if (Game.currentGameState.adsUnitData == null)
                return false;
            
            if (m_SegmentationConfig == null)
                return false;

            // The daily maximum is checked as in HasRemainingForThisDay: a negative maxPerDay
            // means unlimited.
            if (!HasRemainingForThisDay())
                return false;
            
            // The caller may pass a view total shared by several interstitial units. A value of 0
            // falls back to this unit's own count.
            if (nbViewsAllInter == 0)
            {
                nbViewsAllInter = m_NbViewsThisDay;
            }
            
            // The day's first interstitial needs at least nbOfMatchesBeforeFirstDisplayOfTheDay
            // matches. Each later one needs the larger of the normal gap and the post-update gap
            // minus the buffer.
            if (Game.currentGameState.adsUnitData.matchToWaitBeforeNextInter < m_SegmentationConfig.nbOfMatchesBeforeFirstDisplayOfTheDay  && nbViewsAllInter <= 0)
                return false;
                                                                                                           
            if (Game.currentGameState.adsUnitData.matchToWaitBeforeNextInter < Math.Max(m_SegmentationConfig.nbOfMatchesBetweenDisplays, m_SegmentationConfig.nbOfMatchesBetweenDisplaysPostUpdate - Game.currentGameState.adsUnitData.postUpdateBuffer) && nbViewsAllInter > 0)
                return false;

            return true;
        }

        public void ToDisplay()
        {
        }
        
        public static void SetTextToButtton(AdsUnitLauncher button, string mainLocaIfSingleParameter, string locaIfMultipleParameters, TimeSpan time)
        {   
            // Hours win when the whole hours are above zero. For 90 minutes, hours is 1 and the
            // minutes are 90 minus 60, which is 30, so the two-parameter text is used. Exactly 2
            // hours uses the single-parameter hour text. 45 seconds falls through to the seconds
            // text.
            if((int)time.TotalHours > 0)
            {
                int nbMinutes = (int)time.TotalMinutes - 60 *(int)time.TotalHours ;

                if (nbMinutes > 0)
                {
                    int nbHour = (int)time.TotalHours;
                    button.SetMainTextButton(locaIfMultipleParameters, new[] {
                        nbHour.ToString(),
                        I18N.GetFormat(PlayerHelpers.GetSinglOrPluralByValue(
                            nbHour, 
                            "ID_ADS_UNIT_HOUR",
                            "ID_ADS_UNIT_HOURS")),
                        nbMinutes.ToString(),
                        I18N.GetFormat(PlayerHelpers.GetSinglOrPluralByValue(
                            nbMinutes, 
                            "ID_ADS_UNIT_MINUTE",
                            "ID_ADS_UNIT_MINUTES"))
                    });
                }
                else
                {
                    //Show hours
                    int nbHour = (int)time.TotalHours;
                    button.SetMainTextButton(mainLocaIfSingleParameter, new[] {
                        nbHour.ToString(),
                        I18N.GetFormat(PlayerHelpers.GetSinglOrPluralByValue(
                            nbHour, 
                            "ID_ADS_UNIT_HOUR",
                            "ID_ADS_UNIT_HOURS"))
                    });
                }
            }
            else if((int)time.TotalMinutes > 0)
            {
                int nbMinutes = (int)time.TotalMinutes ;
                button.SetMainTextButton(mainLocaIfSingleParameter, new[] {  
                    nbMinutes.ToString(),
                    I18N.GetFormat(PlayerHelpers.GetSinglOrPluralByValue(
                        nbMinutes, 
                        "ID_ADS_UNIT_MINUTE",
                        "ID_ADS_UNIT_MINUTES")) });
            }
            else
            {
                int nbSecond = (int)time.TotalSeconds;
                button.SetMainTextButton(mainLocaIfSingleParameter, new[] {  
                    nbSecond.ToString(),
                    I18N.GetFormat(PlayerHelpers.GetSinglOrPluralByValue(
                        nbSecond, 
                        "ID_ADS_UNIT_SECOND",
                        "ID_ADS_UNIT_SECONDS")) });
            }
        }

        public void SetTimerToTomorrowMidnight()
        {
            // Date.AddDays(1) is the coming local midnight. A timer already set later than that is
            // kept, so a longer cooldown is never shortened.
            DateTime tomorrow = DateTime.Now.Date.AddDays(1);
            
            if(m_Timer > tomorrow)
                return;

            m_Timer = tomorrow;
            m_TimerStart = DateTime.Now;
        }

        /// <summary>
        /// Clears the series and the daily count and sets the timer to now, so the next rewarded
        /// video passes the cooldown check at once.
        /// </summary>
        public void ResetTimer()
        {
            m_NbViewsThisDay = 0;
            m_IndexSerie = 0;
            m_Timer = System.DateTime.Now;
            m_TimerStart = System.DateTime.Now;
        }
    }
}
