// Stand-in for the analytics SDKs the game reports to (screens, popups, purchases): nothing is sent anywhere;
// each logged event is kept, with its parameters, for the host and the tests to read. Not a vendor's code.
using System.Collections.Generic;

namespace Analytics
{
    /// <summary>One logged event: its name and its parameters by name.</summary>
    public class AnalyticsEvent
    {
        public AnalyticsEvent(string name, IDictionary<string, object> parameters)
        {
            this.name = name;
            this.parameters = new Dictionary<string, object>(parameters ?? new Dictionary<string, object>());
        }

        public string name { get; }
        public IReadOnlyDictionary<string, object> parameters { get; }

        public override string ToString()
        {
            var parts = new List<string>();
            foreach (var pair in parameters) parts.Add(pair.Key + "=" + pair.Value);
            return name + "(" + string.Join(", ", parts) + ")";
        }
    }

    /// <summary>Records the events logged, in order.</summary>
    public static class AnalyticsService
    {
        static readonly List<AnalyticsEvent> s_Events = new List<AnalyticsEvent>();

        public static IReadOnlyList<AnalyticsEvent> events
        {
            get { lock (s_Events) return s_Events.ToArray(); }
        }

        public static void LogEvent(string name, IDictionary<string, object> parameters)
        {
            lock (s_Events) s_Events.Add(new AnalyticsEvent(name, parameters));
        }

        public static void Clear()
        {
            lock (s_Events) s_Events.Clear();
        }
    }
}
