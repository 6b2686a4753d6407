// Stands in for the phone itself: what its screen shows besides the app's page (toasts, the open
// dialog, the notification shade, links handed to other apps), its GPS, the permissions the user
// granted and its data folder (PHONE_DATA). The phone program (stubs/Phone) reads and drives it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Android
{
    public static class Handset
    {
        public class Dialog
        {
            public string Message;
            public System.Action Yes, No;
        }

        static string _dataFolder;

        /// <summary>The phone's storage: preferences, app properties and granted permissions live here.</summary>
        public static string DataFolder
        {
            get => _dataFolder ??= Environment.GetEnvironmentVariable("PHONE_DATA")
                                   ?? Path.Combine(Path.GetTempPath(), "mobiledriver-phone");
            set => _dataFolder = value;
        }

        public static string DataFile(string name)
        {
            Directory.CreateDirectory(DataFolder);
            return Path.Combine(DataFolder, name);
        }

        /// <summary>Toasts shown since the phone last printed its screen.</summary>
        public static List<string> Toasts { get; } = new List<string>();
        public static List<Dialog> Dialogs { get; } = new List<Dialog>();
        public static SortedDictionary<int, App.Notification> Notifications { get; } = new SortedDictionary<int, App.Notification>();
        /// <summary>Addresses (links, tel:, maps) the app asked the phone to open.</summary>
        public static List<string> Opened { get; } = new List<string>();

        /// <summary>The GPS fix, or null while location is turned off.</summary>
        public static (double Latitude, double Longitude)? Gps { get; set; } = ParseGps(Environment.GetEnvironmentVariable("PHONE_GPS"));

        /// <summary>"lat,lon" as the phone's GPS takes it; null when it is not that.</summary>
        public static (double, double)? ParseGps(string latLon)
        {
            var parts = latLon?.Split(',');
            var culture = System.Globalization.CultureInfo.InvariantCulture;
            return parts?.Length == 2 && double.TryParse(parts[0], System.Globalization.NumberStyles.Float, culture, out var lat)
                                      && double.TryParse(parts[1], System.Globalization.NumberStyles.Float, culture, out var lon)
                ? (lat, lon)
                : ((double, double)?) null;
        }

        /// <summary>The activity on top, which receives the intents of tapped notifications.</summary>
        public static App.Activity CurrentActivity { get; internal set; }

        /// <summary>Below Android 6 the app holds every permission it declares from install on.</summary>
        public static bool IsGranted(string permission) => (int) OS.Build.VERSION.SdkInt < 23 ||
            File.Exists(DataFile("permissions.txt")) && File.ReadAllLines(DataFile("permissions.txt")).Contains(permission);

        internal static void Grant(IEnumerable<string> permissions)
        {
            var granted = File.Exists(DataFile("permissions.txt")) ? File.ReadAllLines(DataFile("permissions.txt")) : new string[0];
            File.WriteAllLines(DataFile("permissions.txt"), granted.Union(permissions));
        }

        /// <summary>The phone restarts: its screen, the app's running services, timers, pending intents and players are gone, its data stays.</summary>
        public static void Restart()
        {
            Toasts.Clear();
            Dialogs.Clear();
            Notifications.Clear();
            Opened.Clear();
            App.Service.StopAll();
            App.PendingIntent.CancelAll();
            Media.MediaPlayer.ReleaseAll();
            OS.Looper.MainLooper.RemoveAllDelayed();
        }

        /// <summary>Answers the dialog on top: the user's yes or no.</summary>
        public static bool Answer(bool yes)
        {
            if (Dialogs.Count == 0)
                return false;
            var dialog = Dialogs[Dialogs.Count - 1];
            Dialogs.Remove(dialog);
            (yes ? dialog.Yes : dialog.No)?.Invoke();
            return true;
        }
    }
}
