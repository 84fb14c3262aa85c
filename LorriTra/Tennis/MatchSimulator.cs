using LorriTra.DataModel;

namespace LorriTra.Tennis
{
    /// <summary>
    /// Plays a match point by point.
    /// </summary>
    public class MatchSimulator
    {
        /// <summary>
        /// What one simulated step (a point) left: the point, and the game, set and match it belongs
        /// to (their winners are set once they are over).
        /// </summary>
        public class StepLog
        {
            public PointLog pointLog;

            public GameLog gameLog;

            public SetLog setLog;

            public MatchLog matchLog;
        }
    }
}
