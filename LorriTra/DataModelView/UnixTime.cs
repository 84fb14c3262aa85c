using System;

namespace LorriTra.DataModelView
{
    /// <summary>
    /// The saved times are Unix seconds (UTC); a default date given to an operation means now.
    /// </summary>
    internal static class UnixTime
    {
        private static readonly DateTime s_Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        public static double Now
        {
            get
            {
                return From(DateTime.UtcNow);
            }
        }

        public static double From(DateTime date)
        {
            if (date == default(DateTime))
            {
                date = DateTime.UtcNow;
            }
            return (date.ToUniversalTime() - s_Epoch).TotalSeconds;
        }
    }
}
