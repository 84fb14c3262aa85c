using System.Collections.Generic;

namespace LorriTra
{
    public static class DictionaryExtensions
    {
        /// <summary>
        /// Copies every pair of source into target; a key already in target takes source's value.
        /// </summary>
        public static void AddAllKVPFrom(this Dictionary<string, string> target, Dictionary<string, string> source)
        {
            foreach (KeyValuePair<string, string> kvp in source)
            {
                target[kvp.Key] = kvp.Value;
            }
        }
    }
}
