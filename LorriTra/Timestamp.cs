using System;

namespace LorriTra
{
    /// <summary>
    /// The current time as a Unix timestamp.
    /// </summary>
    public static class Timestamp
    {
        private static readonly DateTime m_Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// Seconds since 1970-01-01 UTC.
        /// </summary>
        public static double Now
        {
            get
            {
                return (DateTime.UtcNow - m_Epoch).TotalSeconds;
            }
        }
    }
}
