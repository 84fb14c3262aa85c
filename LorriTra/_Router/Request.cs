using System.Collections.Generic;

namespace LorriTra._Router
{
    /// <summary>
    /// A route to open ("/home/settings", optionally followed by "?query") with the values posted
    /// along with it for the screen that handles it.
    /// </summary>
    public class Request
    {
        private readonly string m_Url;
        private readonly Dictionary<string, object> m_Post = new Dictionary<string, object>();

        public Request(string url)
        {
            m_Url = url ?? string.Empty;
        }

        /// <summary>
        /// The whole url as it was given.
        /// </summary>
        public string url
        {
            get { return m_Url; }
        }

        /// <summary>
        /// The url without its query ("/home/settings?tab=1" gives "/home/settings"); flows match on
        /// it.
        /// </summary>
        public string baseURL
        {
            get
            {
                int query = m_Url.IndexOf('?');
                return query < 0 ? m_Url : m_Url.Substring(0, query);
            }
        }

        /// <summary>
        /// The posted values by key.
        /// </summary>
        public IDictionary<string, object> post
        {
            get { return m_Post; }
        }

        /// <summary>
        /// Posts a value under key (a later post of the same key replaces it) and returns this
        /// request, so posts can be chained.
        /// </summary>
        public Request SetPost(string key, object value)
        {
            m_Post[key] = value;
            return this;
        }

        public override string ToString()
        {
            return m_Url;
        }
    }
}
