using LorriTra.DataModel;
using LorriTra.UI;
using UnityEngine;

namespace LorriTra
{
    /// <summary>
    /// The calendar's details page for one week (PersistentData.CalendarDetailsSeason and
    /// CalendarDetailsWeek, set by the calendar): the points and rank panel when the player played
    /// or plays a tournament that week, the "not available" panel with the week's tournaments
    /// otherwise.
    /// </summary>
    public class CalendarDetailsPageAppFlowView : BaseAnimatorAppFlowView, ISimplePrefabAppFlowView
    {
        [SerializeField]
        private CalendarRankingPointsDetails m_RankingPointsDetails;

        [SerializeField]
        private CalendarNotAvailableDetails m_NotAvailableDetails;

        /// <summary>
        /// The tournament of the week is the active one while it runs, else the one of the week's
        /// calendar save; the previous year's is the same tournament a season earlier, when the player
        /// has a calendar save of it.
        /// </summary>
        internal void Initialize()
        {
            int season = PersistentData.Instance.CalendarDetailsSeason;
            int week = PersistentData.Instance.CalendarDetailsWeek;

            Tournament activeTournament = Tournaments.GetActiveTournament();
            bool isActive = activeTournament && !activeTournament.isOver && activeTournament.definition
                && activeTournament.definition.seasonNumber == season && activeTournament.definition.weekNumber == week;

            TournamentDefinition played = null;
            if (isActive)
            {
                played = activeTournament.definition;
            }
            else
            {
                TournamentCalendarSave save = PlayerHelpers.GetTournamentCalendarSaveBySeasonTime(season, week);
                if (save != null)
                {
                    played = Tournaments.GetTournament(save.seasonNumber, save.tournamentDefinitionId);
                }
            }

            m_RankingPointsDetails.gameObject.SetActive(played != null);
            m_NotAvailableDetails.gameObject.SetActive(played == null);
            if (played != null)
            {
                bool playedLastYear = Game.currentGameState.calendarTournaments.Exists(save => save.seasonNumber == season - 1 && save.tournamentDefinitionId == played.tournamentDefinitionId);
                m_RankingPointsDetails.SetRankingPointsDetails(playedLastYear ? Tournaments.GetTournament(season - 1, played.tournamentDefinitionId) : null, played, isActive);
            }
            else
            {
                m_NotAvailableDetails.SetNotAvailableDetails(new System.Collections.Generic.List<TournamentDefinition>(Tournaments.GetTournaments(season, week)));
            }
        }

        /// <summary>
        /// Hides both panels once the page is dismissed.
        /// </summary>
        internal void Terminate()
        {
            m_RankingPointsDetails.gameObject.SetActive(false);
            m_NotAvailableDetails.gameObject.SetActive(false);
        }
    }
}
