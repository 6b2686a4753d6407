// Stands in for Microsoft.AppCenter's AppCenter class (the App Center SDK entry point): it records
// the started services, the user id and the enabled flag, and prints them to the console.
using System;
using System.Linq;
using System.Threading.Tasks;

namespace Microsoft.AppCenter
{
    public static class AppCenter
    {
        public static string AppSecret { get; private set; }
        public static Type[] Services { get; private set; } = new Type[0];
        public static string UserId { get; private set; }
        public static bool Enabled { get; private set; } = true;

        public static void Start(string appSecret, params Type[] services)
        {
            AppSecret = appSecret;
            Services = services ?? new Type[0];
            Print($"started with {string.Join(", ", Services.Select(s => s.Name))}");
        }

        public static void SetUserId(string userId)
        {
            UserId = userId;
            Print($"user id \"{userId}\"");
        }

        public static Task SetEnabledAsync(bool enabled)
        {
            Enabled = enabled;
            Print(enabled ? "enabled" : "disabled");
            return Task.CompletedTask;
        }

        internal static bool IsStarted(Type service) => Enabled && Services.Contains(service);

        internal static void Print(string text) => Console.WriteLine("[AppCenter] " + text);
    }
}
