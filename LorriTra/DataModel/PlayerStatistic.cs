/*
 * Holds only the StatisticType enum, one member for each kind of statistic.
 */
namespace LorriTra.DataModel
{
    /// <summary>
    /// A statistic of a player in a match.
    /// </summary>
    public class PlayerStatistic
    {
        public enum StatisticType
        {
            /// <summary>
            /// Values run from 0 in declaration order, so inserting a member shifts the value of
            /// every later one.
            /// </summary>
            Aces,
            DoubleFaults,
            FirstServeIn,
            FirstServePointsWon,
            SecondServePointsWon,
            Winners,
            UnforcedErrors,
            BreakPointsWon,
            BreakPointsTotal,
            FastestServe,
            AverageFirstServeSpeed,
            AverageSecondServeSpeed,
        }
    }
}
