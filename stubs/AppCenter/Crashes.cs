// Stands in for Microsoft.AppCenter.Crashes (App Center error reporting): errors are recorded in
// memory and printed to the console while the Crashes service is started and enabled.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.AppCenter.Crashes
{
    public static class Crashes
    {
        private static readonly List<Exception> _errors = new List<Exception>();

        public static IReadOnlyList<Exception> Errors
        {
            get { lock (_errors) return _errors.ToList(); }
        }

        public static void TrackError(Exception exception, IDictionary<string, string> properties = null)
        {
            if (!AppCenter.IsStarted(typeof(Crashes)))
            {
                return;
            }

            lock (_errors)
            {
                _errors.Add(exception);
            }

            AppCenter.Print($"error {exception.GetType().Name}: {exception.Message}");
        }
    }
}
