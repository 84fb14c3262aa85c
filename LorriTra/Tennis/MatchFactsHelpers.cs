using System.Collections.Generic;
using LorriTra.DataModel;

namespace LorriTra.Tennis
{
    /// <summary>
    /// Reads the statistics of a played match off its log.
    /// </summary>
    public class MatchFactsHelpers
    {
        /// <summary>
        /// The facts of the match: where and when it was played (surface, week, season, the round
        /// reached, practice or not) and the statistics of the player and of the opponent, each
        /// counted from the points of the log:
        /// aces, double faults; first serves in (% of the points served), points won on the first
        /// serve (% of first serves in) and on the second (% of points with a first-serve FAULT);
        /// winners hit; unforced errors made (points lost with UNFORCED_ERROR); break points won
        /// and faced as receiver (a point of a normal game where the receiver would win the game);
        /// the fastest serve and the average first and second serve speeds (km/h, rounded).
        /// The opponent's skills and play style are not read: the log holds what was played.
        /// </summary>
        public MatchFactsStats CreateMatchFacts(string surfaceId, MatchLog matchLog, Skills opponentSkills, string opponentPlayStyle, int week, int season, int roundReached, bool grinding, int playerIndex, int opponentIndex)
        {
            _Counts player = new _Counts();
            _Counts opponent = new _Counts();
            List<PointLog> gamePoints = new List<PointLog>();

            for (int i = 0; i < matchLog.eventLogs.Count; i++)
            {
                EventLog eventLog = matchLog.eventLogs[i];
                if (eventLog.pointLog)
                {
                    PointLog point = eventLog.pointLog;
                    gamePoints.Add(point);
                    if (point.servingPlayerIndex == playerIndex)
                        player.AddServe(point, playerIndex);
                    else if (point.servingPlayerIndex == opponentIndex)
                        opponent.AddServe(point, opponentIndex);
                    player.AddRally(point, playerIndex);
                    opponent.AddRally(point, opponentIndex);
                }
                // A game ends with the event that carries its log; a game still running at the end
                // of the log is read as a normal one.
                bool gameOver = eventLog.gameLog;
                if (gameOver || i == matchLog.eventLogs.Count - 1)
                {
                    if (!gameOver || eventLog.gameLog.gameType == GameLog.GameType.Normal)
                    {
                        CountBreakPoints(gamePoints, playerIndex, player);
                        CountBreakPoints(gamePoints, opponentIndex, opponent);
                    }
                    gamePoints.Clear();
                }
            }

            MatchFactsStats facts = new MatchFactsStats()
            {
                surfaceId = surfaceId,
                week = week,
                season = season,
                roundReached = roundReached,
                grinding = grinding,
                acesPlayer = player.aces,
                acesOpponent = opponent.aces,
                doubleFaultsPlayer = player.doubleFaults,
                doubleFaultsOpponent = opponent.doubleFaults,
                firstServePercentPlayer = Percent(player.firstServesIn, player.served),
                firstServePercentOpponent = Percent(opponent.firstServesIn, opponent.served),
                firstServePointsWonPlayer = Percent(player.firstServePointsWon, player.firstServesIn),
                firstServePointsWonOpponent = Percent(opponent.firstServePointsWon, opponent.firstServesIn),
                secondServePointsWonPlayer = Percent(player.secondServePointsWon, player.served - player.firstServesIn),
                secondServePointsWonOpponent = Percent(opponent.secondServePointsWon, opponent.served - opponent.firstServesIn),
                winnersPlayer = player.winners,
                winnersOpponent = opponent.winners,
                unforcedErrorsPlayer = player.unforcedErrors,
                unforcedErrorsOpponent = opponent.unforcedErrors,
                breakPointsBallsWonPlayer = player.breakPointsWon,
                breakPointsBallsWonOpponent = opponent.breakPointsWon,
                breakPointsBallsTotalPlayer = player.breakPoints,
                breakPointsBallsTotalOpponent = opponent.breakPoints,
                fastestServePlayer = (int)System.Math.Round(player.fastestServe),
                fastestServeOpponent = (int)System.Math.Round(opponent.fastestServe),
                averageFirstServePlayer = Average(player.firstServeSpeedSum, player.firstServeCount),
                averageFirstServeOpponent = Average(opponent.firstServeSpeedSum, opponent.firstServeCount),
                averageSecondServePlayer = Average(player.secondServeSpeedSum, player.secondServeCount),
                averageSecondServeOpponent = Average(opponent.secondServeSpeedSum, opponent.secondServeCount),
            };
            return facts;
        }

        /// <summary>
        /// Walks the points of one normal game, keeping its score: before each point the receiver
        /// faces a break point when one more point wins the game (3 points or more, and ahead).
        /// </summary>
        private static void CountBreakPoints(List<PointLog> gamePoints, int receiverIndex, _Counts receiver)
        {
            int receiverPoints = 0;
            int serverPoints = 0;
            foreach (PointLog point in gamePoints)
            {
                if (point.servingPlayerIndex == receiverIndex || point.servingPlayerIndex < 0)
                    return;
                if (receiverPoints >= 3 && receiverPoints > serverPoints)
                {
                    receiver.breakPoints++;
                    if (point.winningPlayerIndex == receiverIndex)
                        receiver.breakPointsWon++;
                }
                if (point.winningPlayerIndex == receiverIndex)
                    receiverPoints++;
                else
                    serverPoints++;
            }
        }

        private static float Percent(int count, int total)
        {
            return total > 0 ? 100f * count / total : 0f;
        }

        private static int Average(float sum, int count)
        {
            return count > 0 ? (int)System.Math.Round(sum / count) : 0;
        }

        private class _Counts
        {
            public int aces;
            public int doubleFaults;
            public int served;
            public int firstServesIn;
            public int firstServePointsWon;
            public int secondServePointsWon;
            public int winners;
            public int unforcedErrors;
            public int breakPoints;
            public int breakPointsWon;
            public float fastestServe;
            public float firstServeSpeedSum;
            public int firstServeCount;
            public float secondServeSpeedSum;
            public int secondServeCount;

            public void AddServe(PointLog point, int index)
            {
                served++;
                bool won = point.winningPlayerIndex == index;
                if ((point.pointType & PointLog.PointType.ACE) != 0)
                    aces++;
                if ((point.pointType & PointLog.PointType.DOUBLE_FAULT) != 0)
                    doubleFaults++;
                if ((point.pointType & (PointLog.PointType.FAULT | PointLog.PointType.DOUBLE_FAULT)) == 0)
                {
                    firstServesIn++;
                    if (won)
                        firstServePointsWon++;
                }
                else if (won)
                {
                    secondServePointsWon++;
                }
                if (point.firstServeSpeed > 0f)
                {
                    firstServeSpeedSum += point.firstServeSpeed;
                    firstServeCount++;
                    fastestServe = System.Math.Max(fastestServe, point.firstServeSpeed);
                }
                if (point.secondServeSpeed > 0f)
                {
                    secondServeSpeedSum += point.secondServeSpeed;
                    secondServeCount++;
                    fastestServe = System.Math.Max(fastestServe, point.secondServeSpeed);
                }
            }

            public void AddRally(PointLog point, int index)
            {
                if (point.winningPlayerIndex == index && (point.pointType & PointLog.PointType.WINNER) != 0)
                    winners++;
                if (point.winningPlayerIndex != index && (point.pointType & PointLog.PointType.UNFORCED_ERROR) != 0)
                    unforcedErrors++;
            }
        }
    }
}
