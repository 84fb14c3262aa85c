using System;
using System.Globalization;

namespace LorriTra.DataModel
{
    public static class Helpers
    {
        /// <summary>
        /// Reads a joined list of key/value pairs: sep1 splits the pairs and sep2 splits each pair
        /// into key and value, so "Serve,10|Forehand,12" is read with sep1 '|' and sep2 ','.
        /// Enums are parsed by name, ignoring case; other types through Convert.ChangeType with the
        /// invariant culture. Empty pieces, and pairs not made of one key and one value, are
        /// skipped; a piece that does not parse throws.
        /// </summary>
        public static void ParseJoinHeader<TKey, TValue>(string value, Action<TKey, TValue> onPair, char sep1, char sep2)
        {
            if (string.IsNullOrEmpty(value))
                return;

            foreach (string pair in value.Split(sep1))
            {
                string[] parts = pair.Split(sep2);
                if (parts.Length != 2 || parts[0].Trim().Length == 0 || parts[1].Trim().Length == 0)
                    continue;

                onPair(Parse<TKey>(parts[0].Trim()), Parse<TValue>(parts[1].Trim()));
            }
        }

        private static T Parse<T>(string text)
        {
            if (typeof(T).IsEnum)
                return (T)Enum.Parse(typeof(T), text, true);
            return (T)Convert.ChangeType(text, typeof(T), CultureInfo.InvariantCulture);
        }
    }
}
