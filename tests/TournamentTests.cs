using System.Collections.Generic;
using LorriTra.DataModel;
using LorriTra.Tennis;
using UnityEngine;
using Xunit;

namespace LorriTra.Tests
{
    /// <summary>
    /// 5 of 10: tournaments, matches, achievements and the calendar screens.
    /// </summary>
    public class TournamentTests
    {
        // ---- match logs ----

        private static EventLog Point(int server, int winner, PointLog.PointType type = PointLog.PointType.SERVICE, float first = 0f, float second = 0f)
        {
            return new EventLog() { pointLog = new PointLog() { servingPlayerIndex = server, winningPlayerIndex = winner, pointType = type, firstServeSpeed = first, secondServeSpeed = second } };
        }

        private static void EndGame(MatchLog log, int winner, GameLog.GameType type = GameLog.GameType.Normal)
        {
            log.eventLogs[log.eventLogs.Count - 1].gameLog = new GameLog() { gameType = type, winningTeamIndex = winner, winningPlayerIndex = winner };
        }

        [Fact]
        public void MatchFactsCountBreakPointsFromTheScoreOfNormalGamesOnly()
        {
            MatchLog log = new MatchLog();
            // Player 0 serves: 0-40 (three break points for 1), saves two, then loses the third.
            log.eventLogs.Add(Point(0, 1));
            log.eventLogs.Add(Point(0, 1));
            log.eventLogs.Add(Point(0, 1));
            log.eventLogs.Add(Point(0, 0));
            log.eventLogs.Add(Point(0, 0));
            log.eventLogs.Add(Point(0, 1));
            EndGame(log, 1);
            // A tie-break where 1 leads 3-0 on 0's serve: no break points.
            for (int i = 0; i < 7; i++)
                log.eventLogs.Add(Point(0, 1));
            EndGame(log, 1, GameLog.GameType.TieBreak);

            MatchFactsStats facts = new MatchFactsHelpers().CreateMatchFacts("id_SURFACE_HARD", log, null, "", 1, 1, 0, false, 0, 1);

            Assert.Equal(3, facts.breakPointsBallsTotalOpponent);
            Assert.Equal(1, facts.breakPointsBallsWonOpponent);
            Assert.Equal(0, facts.breakPointsBallsTotalPlayer);
        }

        [Fact]
        public void ShippedCalendarAndCategoriesLoad()
        {
            TestEngine.Reset();
            Assert.Equal(2, Tournaments.GetTournaments(1, 1).Length);
            Assert.Equal(3, Tournaments.GetSeasonMaxWeek(2));
            Assert.Equal(Tournament.TournamentType.MTFFinalFrench, Tournaments.GetTournamentType("CAT_MTF_FINALS"));
            Assert.Equal(21, GameConfiguration.tournamentCategorySpecificRulesObject.GetDefinition("ID_TOURNAMENT_FINALS_NEXTGEN").ageLimitForBestPlayers);
            Assert.NotNull(GameConfiguration.GetSurfaceSkin("id_SURFACE_CLAY").surfaceBackgroundSprite);
            Assert.Equal(12, GameConfiguration.achievements.Length);
        }
    }
}
