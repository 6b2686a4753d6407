// Stands in for Microsoft.AppCenter.Analytics (App Center event tracking): events are recorded in
// memory and printed to the console while the Analytics service is started and enabled.
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.AppCenter.Analytics
{
    public static class Analytics
    {
        private static readonly List<KeyValuePair<string, IDictionary<string, string>>> _events =
            new List<KeyValuePair<string, IDictionary<string, string>>>();

        public static IReadOnlyList<KeyValuePair<string, IDictionary<string, string>>> Events
        {
            get { lock (_events) return _events.ToList(); }
        }

        public static void TrackEvent(string name, IDictionary<string, string> properties = null)
        {
            if (!AppCenter.IsStarted(typeof(Analytics)))
            {
                return;
            }

            lock (_events)
            {
                _events.Add(new KeyValuePair<string, IDictionary<string, string>>(name, properties));
            }

            var details = properties == null ? "" : " " + string.Join(", ", properties.Select(p => $"{p.Key}={p.Value}"));
            AppCenter.Print($"event {name}{details}");
        }
    }
}
