/*
 * Builds the post-match statistics table. Assigning matchLog clears the list and, when a log is
 * present, computes match facts and appends one row per statistic. The facts come from
 * MatchFactsHelpers, fed with the surface, the opponent's rank-based skills and play style, the
 * week and season, and the two participant indices. These inputs come from the tournament's last
 * match, or from the grinding opponent when no such match applies or a grinding match has started.
 * Any exception during the calculation is logged and rows of N/A values are appended instead.
 */
namespace LorriTra.Tennis
{
    using DataModel;
    using System;
    using UnityEngine;
    using UnityEngine.EventSystems;
    using UnityEngine.UI;
    using UI;

    public class MatchPlayerStatisticsTable : UIBehaviour
    {
        [SerializeField]
        private UIListBase m_List;

        private MatchLog m_MatchLog;
        /// <summary>
        /// Created on the first calculation and reused by later refreshes.
        /// </summary>
        private MatchFactsHelpers matchFactsHelpers;

        public MatchLog matchLog
        {
            get
            {
                return m_MatchLog;
            }
            set
            {
                m_MatchLog = value;
                // Every assignment rebuilds the table, including assigning the same log again.
                Refresh();
            }
        }
        
        /// <summary>
        /// The list is required: without it Refresh does nothing, not even clearing.
        /// </summary>
        public override bool IsActive()
        {
            return base.IsActive() && m_List;
        }

        /// <summary>
        /// Serializable description of a row: a title id, two statistics and how to display them.
        /// </summary>
        [Serializable]
        private struct _LineDefinition
        {
            [SerializeField]
            internal string titleId;

            [SerializeField]
            internal PlayerStatistic.StatisticType _1stStatistic;

            [SerializeField]
            internal DisplayType displayType;

            [SerializeField]
            internal PlayerStatistic.StatisticType _2ndStatistic;

            internal enum DisplayType
            {
                StatisticValue,
                StatisticOverStatisticValues,
                StatisticOverStatisticPercent
            }
        }

        /// <summary>
        /// One row handed to m_List: its label, the two displayed values, a share between 0 and 1,
        /// and whether team 0 won.
        /// </summary>
        internal struct _LineData
        {
            public string label;
            public string _1stPlayerValue;
            public string _2ndPlayerValue;
            public float percent;
            public bool player1Won;
        }

        private void Refresh()
        {
            if (!IsActive())
            {
                return;
            }

            // The list is cleared before the log check, so assigning null leaves an empty table.
            m_List.Clear();

            if (!matchLog)
            {
                return;
            }

            CalculateMatchFacts();
        }

        private void CalculateMatchFacts()
        {
            try
            {
                // The tournament path is used when the active tournament has a last match and no
                // grinding match has started. Otherwise the grinding opponent supplies both the
                // opponent and the surface, and the indices stay 0 and 1.
                TournamentMatch lastMatch = PlayerHelpers.GetLastMatch(Tournaments.GetActiveTournament());
                int lastMatchWinPlace = 0;
                PlayerProfileId playerPlayerId = Game.currentGameState.playerProfileDB.player.id;

                PlayerProfileId opponentId;
                string surfaceId = string.Empty;
                int playerIndex = 0;
                int opponentPlayerIndex = 1;
                if (lastMatch != null && !PersistentData.Instance.GrindingMatchStarted)
                {
                    // The opponent is participant 0 unless that participant is the player, in
                    // which case it is participant 1.
                    opponentId = lastMatch.participants[0].profileId;
                    if (opponentId == playerPlayerId)
                        opponentId = lastMatch.participants[1].profileId;

                    surfaceId = Tournaments.GetActiveTournament().definition.surfaceId;
                    var turns = Tournaments.GetActiveTournament().turns;
                    // lastMatchWinPlace counts the turns that hold at least one decided match in
                    // which the player takes part. The break stops at the first such match, so
                    // each turn adds at most one; for example, two such turns give 2.
                    for (int i = 0; i < turns.Count; i++)
                    {
                        var mathces = turns[i].matches;
                        foreach (var item in mathces)
                        {
                            if (item.IsParticipant(Game.currentGameState.playerProfileDB.player.id) && item.matchLog != null && item.matchLog.hasAWinner)
                            {
                                lastMatchWinPlace++;
                                break;
                            }
                        }
                    }

                    playerIndex = MatchStatusHelpers.GetPlayerIndex(playerPlayerId, lastMatch);
                    opponentPlayerIndex = MatchStatusHelpers.GetPlayerIndex(opponentId, lastMatch);
   

                }
                else
                {
                    opponentId = PersistentData.Instance.GetCurrentGrindingOpponent().OpponentProfile.id;
                    surfaceId = PersistentData.Instance.GetCurrentGrindingOpponent().TrainingSurfaceId;
                }

                var profile = Game.currentGameState.playerProfileDB.GetPlayerProfile(opponentId);
                // The opponent's skills are rebuilt from its rank through the skill interpolation
                // configuration, using the profile's special-NPC flag. The profile is fetched
                // again for the play style.
                var skills = GameConfiguration.skillInterpolation.CreateSkillFor(profile.gameplay.rank, true, false, profile.isASpecialNPC);
                var playStyle = Game.currentGameState.playerProfileDB.GetPlayerProfile(opponentId).playStyle;

                if(matchFactsHelpers == null)
                {
                    matchFactsHelpers = new MatchFactsHelpers();
                }

                var matchStats = matchFactsHelpers.CreateMatchFacts(surfaceId, matchLog, skills, playStyle, Game.currentGameState.currentWeek, Game.currentGameState.currentSeason, lastMatchWinPlace, PersistentData.Instance.GrindingMatchStarted, playerIndex, opponentPlayerIndex);

                // When the player is not participant 0, inverse puts the player's values in the
                // second column, so each column follows participant order.
                bool inverse = playerIndex != 0;
                // Aces use the int overload, the only row whose bar share is computed; every other
                // row passes 0.
                InsertLine(matchStats.acesPlayer, matchStats.acesOpponent, I18N.GetFormat("ID_GAMEOVER_STATISTICS_ACE"), inverse);
                InsertLine(matchStats.doubleFaultsPlayer.ToString(), matchStats.doubleFaultsOpponent.ToString(), 0f, I18N.GetFormat("ID_GAMEOVER_STATISTICS_DOUBLEFAULT"), inverse);
                // Percentages print with one decimal and a trailing percent sign, for example 62.5
                // %.
                InsertLine(matchStats.firstServePercentPlayer.ToString("0.0") + " %", matchStats.firstServePercentOpponent.ToString("0.0") + " %", 0f, I18N.GetFormat("ID_GAMEOVER_STATISTICS_FIRSTSERVE"), inverse);
                InsertLine(matchStats.firstServePointsWonPlayer.ToString("0.0") + " %", matchStats.firstServePointsWonOpponent.ToString("0.0") + " %", 0f, I18N.GetFormat("ID_GAMEOVER_STATISTICS_FIRSTSERVEWON"), inverse);
                InsertLine(matchStats.secondServePointsWonPlayer.ToString("0.0") + " %", matchStats.secondServePointsWonOpponent.ToString("0.0") + " %", 0f, I18N.GetFormat("ID_GAMEOVER_STATISTICS_SECONDSERVEWON"), inverse);
                InsertLine(matchStats.winnersPlayer.ToString(), matchStats.winnersOpponent.ToString(), 0f, I18N.GetFormat("ID_GAMEOVER_STATISTICS_WINNERPOINT"), inverse);
                InsertLine(matchStats.unforcedErrorsPlayer.ToString(), matchStats.unforcedErrorsOpponent.ToString(), 0f, I18N.GetFormat("ID_GAMEOVER_STATISTICS_UNFORCEDERROR"), inverse);
                // Break points read as won / total for each side, for example 3 / 7.
                InsertLine(matchStats.breakPointsBallsWonPlayer.ToString() + " / " + matchStats.breakPointsBallsTotalPlayer.ToString(), matchStats.breakPointsBallsWonOpponent.ToString() + " / " + matchStats.breakPointsBallsTotalOpponent.ToString(), 0f, I18N.GetFormat("ID_GAMEOVER_STATISTICS_BREAKPOINTWON"), inverse);
                // Speeds are converted for the user's language, and the unit label is inserted
                // into the localized title.
                InsertLine(PlayerHelpers.ConvertSpeedInMphByUserLanguage(matchStats.fastestServePlayer).ToString(), PlayerHelpers.ConvertSpeedInMphByUserLanguage(matchStats.fastestServeOpponent).ToString(), 0f, string.Format(I18N.GetFormat("ID_GAMEOVER_STATISTICS_FASTEST_SERVE"), PlayerHelpers.GetMeasurementOfSpeed()), inverse);
                InsertLine(PlayerHelpers.ConvertSpeedInMphByUserLanguage(matchStats.averageFirstServePlayer).ToString(), PlayerHelpers.ConvertSpeedInMphByUserLanguage(matchStats.averageFirstServeOpponent).ToString(), 0f, string.Format(I18N.GetFormat("ID_GAMEOVER_STATISTICS_AVERAGE_FIRST_SERVE"), PlayerHelpers.GetMeasurementOfSpeed()), inverse);
                InsertLine(PlayerHelpers.ConvertSpeedInMphByUserLanguage(matchStats.averageSecondServePlayer).ToString(), PlayerHelpers.ConvertSpeedInMphByUserLanguage(matchStats.averageSecondServeOpponent).ToString(), 0f, string.Format(I18N.GetFormat("ID_GAMEOVER_STATISTICS_AVERAGE_SECOND_SERVE"), PlayerHelpers.GetMeasurementOfSpeed()), inverse);
            }
            catch (Exception ex)
            {
                // Rows inserted before the failure remain in the list, and the N/A rows are
                // appended after them.
                Debug.LogError(ex.StackTrace + " - [ " + ex.Message + " ]");
                DisplayNAValue();
            }
        }

        /// <summary>
        /// Uses the same eleven labels in the same order as the computed rows, with N/A values and
        /// no swap.
        /// </summary>
        private void DisplayNAValue()
        {
            InsertLine("N/A", "N/A", 0f, I18N.GetFormat("ID_GAMEOVER_STATISTICS_ACE"), false);
            InsertLine("N/A", "N/A", 0f, I18N.GetFormat("ID_GAMEOVER_STATISTICS_DOUBLEFAULT"), false);
            InsertLine("N/A", "N/A", 0f, I18N.GetFormat("ID_GAMEOVER_STATISTICS_FIRSTSERVE"), false);
            InsertLine("N/A", "N/A", 0f, I18N.GetFormat("ID_GAMEOVER_STATISTICS_FIRSTSERVEWON"), false);
            InsertLine("N/A", "N/A", 0f, I18N.GetFormat("ID_GAMEOVER_STATISTICS_SECONDSERVEWON"), false);
            InsertLine("N/A", "N/A", 0f, I18N.GetFormat("ID_GAMEOVER_STATISTICS_WINNERPOINT"), false);
            InsertLine("N/A", "N/A", 0f, I18N.GetFormat("ID_GAMEOVER_STATISTICS_UNFORCEDERROR"), false);
            InsertLine("N/A", "N/A", 0f, I18N.GetFormat("ID_GAMEOVER_STATISTICS_BREAKPOINTWON"), false);
            InsertLine("N/A", "N/A", 0f, string.Format(I18N.GetFormat("ID_GAMEOVER_STATISTICS_FASTEST_SERVE"), PlayerHelpers.GetMeasurementOfSpeed()), false);
            InsertLine("N/A", "N/A", 0f, string.Format(I18N.GetFormat("ID_GAMEOVER_STATISTICS_AVERAGE_FIRST_SERVE"), PlayerHelpers.GetMeasurementOfSpeed()), false);
            InsertLine("N/A", "N/A", 0f, string.Format(I18N.GetFormat("ID_GAMEOVER_STATISTICS_AVERAGE_SECOND_SERVE"), PlayerHelpers.GetMeasurementOfSpeed()), false);
        }

        /// <summary>
        /// The percent is the first argument's share of the sum, taken before any swap. Aces of 3
        /// and 1 give 0.75 even when inverse shows 1 first, and a sum of 0 gives 0.5.
        /// </summary>
        private void InsertLine(int _1stValue, int _2ndValue, string _label, bool inverse = false)
        {
            float total = _1stValue + _2ndValue;

            _LineData lineData = new _LineData()
            {
                label = _label,
                _1stPlayerValue = !inverse? _1stValue.ToString() : _2ndValue.ToString(),
                _2ndPlayerValue = !inverse ? _2ndValue.ToString() : _1stValue.ToString(),
                percent = total > 0 ? _1stValue / total : 0.5f,
                player1Won = matchLog.winningTeamIndex == 0
            };

            // Inserting at dataCount appends at the end, so rows appear in call order.
            m_List.TryInsertAt(m_List.dataCount, lineData);
        }

        /// <summary>
        /// Values are shown as given, swapped when inverse is set, and the caller's percent is
        /// kept.
        /// </summary>
        private void InsertLine(string _1stValue, string _2ndValue, float percent, string _label, bool inverse = false)
        {
            _LineData lineData = new _LineData()
            {
                label = _label,
                _1stPlayerValue = !inverse ? _1stValue : _2ndValue,
                _2ndPlayerValue = !inverse ? _2ndValue : _1stValue,
                percent = percent,
                player1Won = matchLog.winningTeamIndex == 0
            };

            m_List.TryInsertAt(m_List.dataCount, lineData);
        }
    }
}
