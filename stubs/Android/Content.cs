// Stands in for Android.Content, Android.Content.PM, Android.OS and Android.Manifest: contexts,
// intents with their extras, services bound and started through a context, manifest receivers, the
// package manager's lookup of the app's declared services and the phone's API level.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content.PM;
using Android.OS;

namespace Android
{
    /// <summary>
    /// Imitates the Android contexts, intents, package manager and settings that the app calls.
    /// Services and receivers are found by reflection over the app's declared classes, and the API
    /// level comes from PHONE_SDK.
    /// </summary>
    public static class Manifest
    {
        public static class Permission
        {
            public const string AccessBackgroundLocation = "android.permission.ACCESS_BACKGROUND_LOCATION";
            public const string AccessCoarseLocation = "android.permission.ACCESS_COARSE_LOCATION";
            public const string AccessFineLocation = "android.permission.ACCESS_FINE_LOCATION";
        }
    }
}

namespace Android.OS
{
    public sealed class Bundle : Java.Lang.Object
    {
    }

    public interface IBinder
    {
    }

    public class Binder : Java.Lang.Object, IBinder
    {
    }

    public enum BuildVersionCodes
    {
        JellyBean = 16,
        M = 23,
        O = 26,
        Q = 29
    }

    public static class Build
    {
        public static class VERSION
        {
            /// <summary>The stand-in phone's API level: Android 10 (29) unless PHONE_SDK names another.</summary>
            public static BuildVersionCodes SdkInt { get; set; } =
                (BuildVersionCodes) int.Parse(Environment.GetEnvironmentVariable("PHONE_SDK") ?? "29");
        }
    }
}

namespace Android.Provider
{
    public static class Settings
    {
        public static class Secure
        {
            public const string AndroidId = "android_id";

            /// <summary>The phone's settings; its Android id is made once and kept in its data folder.</summary>
            public static string GetString(Content.ContentResolver resolver, string name)
            {
                // Any name gives a random 16-character value, made on the first call and kept in
                // the data folder, and the resolver is ignored. Android returns null for a setting
                // it does not hold.
                var file = Handset.DataFile(name + ".txt");
                if (!System.IO.File.Exists(file))
                    System.IO.File.WriteAllText(file, Guid.NewGuid().ToString("N").Substring(0, 16));
                return System.IO.File.ReadAllText(file);
            }
        }
    }
}

namespace Android.Content.PM
{
    public enum Permission
    {
        Denied = -1,
        Granted = 0
    }

    public enum LaunchMode
    {
        SingleTop = 1
    }

    public enum ScreenOrientation
    {
        Portrait = 1
    }

    [Flags]
    public enum ConfigChanges
    {
        Orientation = 128
    }

    [Flags]
    public enum PackageInfoFlags
    {
    }

    public sealed class ServiceInfo
    {
        public string PackageName { get; internal set; }
        public string Name { get; internal set; }
    }

    public sealed class ResolveInfo
    {
        public ServiceInfo ServiceInfo { get; internal set; }
    }

    public sealed class PackageInfo
    {
        public string VersionName { get; internal set; }
    }

    public sealed class PackageManager
    {
        readonly Context _context;

        internal PackageManager(Context context) => _context = context;

        /// <summary>The installed app's versionName: its assembly's version.</summary>
        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags) =>
            new PackageInfo { VersionName = _context.GetType().Assembly.GetName().Version.ToString(3) };

        /// <summary>The services the app declares ([Service]) that the intent names.</summary>
        public IList<ResolveInfo> QueryIntentServices(Intent intent, PackageInfoFlags flags)
        {
            // Only an explicit intent that names a [Service] class matches here, so an intent with
            // just an action gives an empty list. Android also matches such an intent against the
            // services' intent filters.
            var type = intent.Component?.Type;
            if (type == null || type.GetCustomAttribute<ServiceAttribute>() == null)
                return new List<ResolveInfo>();
            return new List<ResolveInfo> { new ResolveInfo { ServiceInfo = new ServiceInfo { PackageName = _context.PackageName, Name = type.FullName } } };
        }
    }
}

namespace Android.Content
{
    public abstract class Context : Java.Lang.Object
    {
        public const string NotificationService = "notification";
        public const string LocationService = "location";

        static readonly NotificationManager Notifications = new NotificationManager();
        static readonly Locations.LocationManager Location = new Locations.LocationManager();

        public string PackageName => GetType().Assembly.GetName().Name.ToLowerInvariant();

        public PackageManager PackageManager => new PackageManager(this);

        public ContentResolver ContentResolver { get; } = new ContentResolver();

        public Java.Lang.Object GetSystemService(string name) =>
            name == NotificationService ? Notifications : name == LocationService ? (Java.Lang.Object) Location : null;

        public bool BindService(Intent service, IServiceConnection conn, Bind flags)
        {
            var running = App.Service.Find(service, flags.HasFlag(Bind.AutoCreate));
            if (running == null)
                return false;
            // OnBind runs inside BindService on every bind. Android calls it later on the
            // service's main thread, only once per intent, and reuses that binder for later binds.
            var binder = running.OnBind(service);
            // Android reports the connection later, from the main thread's queue.
            Looper.MainLooper.Post(() => conn.OnServiceConnected(service.Component, binder));
            return true;
        }

        public void UnbindService(IServiceConnection conn)
        {
            // Nothing to release: the stand-in keeps no record of bindings.
        }

        public ComponentName StartService(Intent service)
        {
            App.Service.Find(service, true).Start(service);
            return service.Component;
        }

        public virtual bool StopService(Intent name)
        {
            var running = App.Service.Find(name, false);
            running?.Stop();
            return running != null;
        }
    }

    public sealed class ContentResolver : Java.Lang.Object
    {
    }

    [Flags]
    public enum Bind
    {
        AutoCreate = 1
    }

    [Flags]
    public enum ActivityFlags
    {
        ClearTop = 0x4000000,
        SingleTop = 0x20000000
    }

    public sealed class ComponentName : Java.Lang.Object
    {
        public ComponentName(string pkg, string cls)
        {
            PackageName = pkg;
            ClassName = cls;
        }

        public string PackageName { get; }
        public string ClassName { get; }

        internal Type Type => AppDomain.CurrentDomain.GetAssemblies()
            .Select(a => a.GetType(ClassName, false)).FirstOrDefault(t => t != null);
    }

    public interface IServiceConnection
    {
        void OnServiceConnected(ComponentName name, IBinder service);
        void OnServiceDisconnected(ComponentName name);
    }

    public class Intent : Java.Lang.Object
    {
        readonly Dictionary<string, object> _extras = new Dictionary<string, object>();

        public Intent(string action) => Action = action;

        public Intent(Context packageContext, Type type) =>
            Component = new ComponentName(packageContext.PackageName, type.FullName);

        public Intent(Intent o)
        {
            Action = o.Action;
            Component = o.Component;
            Flags = o.Flags;
            _extras = new Dictionary<string, object>(o._extras);
        }

        public string Action { get; }
        public ComponentName Component { get; private set; }
        public ActivityFlags Flags { get; private set; }

        public Intent SetComponent(ComponentName component)
        {
            Component = component;
            return this;
        }

        public Intent AddFlags(ActivityFlags flags)
        {
            Flags |= flags;
            return this;
        }

        public Intent PutExtra(string name, int value)
        {
            _extras[name] = value;
            return this;
        }

        public bool HasExtra(string name) => _extras.ContainsKey(name);

        public int GetIntExtra(string name, int defaultValue) =>
            _extras.TryGetValue(name, out var value) && value is int i ? i : defaultValue;
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class BroadcastReceiverAttribute : Attribute
    {
        public bool Enabled { get; set; }
        public bool Exported { get; set; }
    }

    public abstract class BroadcastReceiver : Java.Lang.Object
    {
        public abstract void OnReceive(Context context, Intent intent);

        /// <summary>Hands a broadcast to each receiver the app declares for its action.</summary>
        internal static void Deliver(Context context, Intent intent)
        {
            var receivers = context.GetType().Assembly.GetTypes().Where(t =>
                typeof(BroadcastReceiver).IsAssignableFrom(t) && t.GetCustomAttribute<BroadcastReceiverAttribute>() != null
                && t.GetCustomAttributes<IntentFilterAttribute>().Any(f => f.Actions.Contains(intent.Action)));
            foreach (var type in receivers)
                ((BroadcastReceiver) Activator.CreateInstance(type)).OnReceive(context, intent);
        }
    }

    public sealed class DialogClickEventArgs : EventArgs
    {
    }
}
