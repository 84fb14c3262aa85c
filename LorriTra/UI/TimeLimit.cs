using System;

namespace LorriTra.UI
{
    /// <summary>
    /// A time window, from startDate to endDate.
    /// </summary>
    public struct TimeLimit
    {
        public readonly DateTime startDate;
        public readonly DateTime endDate;

        public TimeLimit(DateTime startDate, DateTime endDate)
        {
            this.startDate = startDate;
            this.endDate = endDate;
        }
    }
}
