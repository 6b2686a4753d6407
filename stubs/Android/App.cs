// Stands in for Android.App and the support libraries' activity classes: the activity lifecycle as
// Android drives it (the Perform* methods are what Android's activity thread calls), runtime
// permission requests answered on the phone, services, notifications with their action intents,
// pending intents and alert dialogs.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Content;
using Android.Content.PM;
using Android.OS;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public bool MainLauncher { get; set; }
        public LaunchMode LaunchMode { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; }
        public ConfigChanges ConfigurationChanges { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ServiceAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions) => Actions = actions;

        public string[] Actions { get; }
    }

    public class Application : Context
    {
        /// <summary>The app's context; here the activity that started it.</summary>
        public static Context Context { get; internal set; }
    }

    public class Activity : Context
    {
        internal readonly Arch.Lifecycle.Lifecycle LifecycleState = new Arch.Lifecycle.Lifecycle();

        public int ThemeResId { get; private set; }

        public virtual void SetTheme(int resid) => ThemeResId = resid;

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected virtual void OnStart()
        {
        }

        protected virtual void OnResume()
        {
        }

        protected virtual void OnPostResume()
        {
        }

        protected virtual void OnPause()
        {
        }

        protected virtual void OnStop()
        {
        }

        protected virtual void OnDestroy()
        {
        }

        protected virtual void OnNewIntent(Intent intent)
        {
        }

        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, [Runtime.GeneratedEnum] Permission[] grantResults)
        {
        }

        public void RunOnUiThread(System.Action action)
        {
            if (Looper.MainLooper.IsCurrentThread)
                action();
            else
                Looper.MainLooper.Post(action);
        }

        /// <summary>Asks the user on the phone; yes grants every permission asked for and is remembered.</summary>
        public void RequestPermissions(string[] permissions, int requestCode)
        {
            var label = GetType().GetCustomAttribute<ActivityAttribute>()?.Label ?? PackageName;
            var names = string.Join(", ", permissions.Select(p => p.Substring(p.LastIndexOf('.') + 1)));
            void Result(Permission answer)
            {
                // Background location exists from Android 10 on, and from 11 on is never granted
                // along with foreground location.
                var results = permissions.Select(p => p == Manifest.Permission.AccessBackgroundLocation && Build.VERSION.SdkInt != BuildVersionCodes.Q
                    ? Permission.Denied : answer).ToArray();
                Handset.Grant(permissions.Where((p, i) => results[i] == Permission.Granted));
                OnRequestPermissionsResult(requestCode, permissions, results);
            }
            // A single yes or no answers every permission asked for at once, where Android asks
            // separately for each permission group.
            Handset.Dialogs.Add(new Handset.Dialog
            {
                Message = $"Allow {label} to use {names}?",
                Yes = () => Result(Permission.Granted),
                No = () => Result(Permission.Denied)
            });
        }

        // What Android's activity thread calls as the activity starts, comes to the front, gets a
        // new intent and goes away.
        public void PerformCreate(Bundle savedInstanceState)
        {
            Handset.CurrentActivity = this;
            OnCreate(savedInstanceState);
            LifecycleState.CurrentState = Arch.Lifecycle.Lifecycle.State.Created;
        }

        public void PerformStart()
        {
            OnStart();
            LifecycleState.CurrentState = Arch.Lifecycle.Lifecycle.State.Started;
        }

        public void PerformResume()
        {
            OnResume();
            LifecycleState.CurrentState = Arch.Lifecycle.Lifecycle.State.Resumed;
            OnPostResume();
        }

        public void PerformNewIntent(Intent intent) => OnNewIntent(intent);

        public void PerformDestroy()
        {
            LifecycleState.CurrentState = Arch.Lifecycle.Lifecycle.State.Started;
            OnPause();
            LifecycleState.CurrentState = Arch.Lifecycle.Lifecycle.State.Created;
            OnStop();
            LifecycleState.CurrentState = Arch.Lifecycle.Lifecycle.State.Destroyed;
            OnDestroy();
        }
    }

    public enum StartCommandResult
    {
        NotSticky = 2
    }

    [Flags]
    public enum StartCommandFlags
    {
    }

    public abstract class Service : Context
    {
        static readonly Dictionary<Type, Service> Running = new Dictionary<Type, Service>();
        int _lastStartId;
        int? _foregroundId;

        public abstract IBinder OnBind(Intent intent);

        /// <summary>
        /// The default gives NotSticky here, where Android's Service returns START_STICKY.
        /// </summary>
        public virtual StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId) => StartCommandResult.NotSticky;

        public virtual void OnTaskRemoved(Intent rootIntent)
        {
        }

        /// <summary>
        /// A notification without a known channel on API 26 and up is dropped silently by Notify
        /// here, where Android crashes the app for a bad foreground notification.
        /// </summary>
        public void StartForeground(int id, Notification notification)
        {
            _foregroundId = id;
            ((NotificationManager) GetSystemService(NotificationService)).Notify(id, notification);
        }

        public void StopForeground(bool removeNotification)
        {
            if (removeNotification && _foregroundId.HasValue)
                ((NotificationManager) GetSystemService(NotificationService)).Cancel(_foregroundId.Value);
            _foregroundId = null;
        }

        public void StopSelf()
        {
            if (Running.TryGetValue(GetType(), out var running) && running == this)
                Stop();
        }

        internal static Service Find(Intent intent, bool create)
        {
            var type = intent.Component.Type;
            if (!Running.TryGetValue(type, out var service) && create)
                Running[type] = service = (Service) Activator.CreateInstance(type);
            return service;
        }

        internal static void StopAll() => Running.Clear();

        internal void Start(Intent intent) => OnStartCommand(intent, 0, ++_lastStartId);

        /// <summary>A stopped service is destroyed, and its foreground notification goes with it.</summary>
        internal void Stop()
        {
            // No onDestroy callback runs when the service stops here, unlike Android. Likewise,
            // Find creates a new service without any onCreate call.
            Running.Remove(GetType());
            StopForeground(true);
        }
    }

    public enum NotificationImportance
    {
        High = 4
    }

    public enum NotificationVisibility
    {
        Public = 1
    }

    public sealed class NotificationChannel : Java.Lang.Object
    {
        public NotificationChannel(string id, string name, NotificationImportance importance)
        {
            Id = id;
            Name = name;
            Importance = importance;
        }

        public string Id { get; }
        public string Name { get; }
        public NotificationImportance Importance { get; }
    }

    public sealed class NotificationManager : Java.Lang.Object
    {
        readonly Dictionary<string, NotificationChannel> _channels = new Dictionary<string, NotificationChannel>();

        public void CreateNotificationChannel(NotificationChannel channel) => _channels[channel.Id] = channel;

        /// <summary>From Android O on, a notification without a known channel is dropped.</summary>
        public void Notify(int id, Notification notification)
        {
            if ((int) Build.VERSION.SdkInt < 26 || notification.ChannelId != null && _channels.ContainsKey(notification.ChannelId))
                Handset.Notifications[id] = notification;
        }

        public void Cancel(int id) => Handset.Notifications.Remove(id);

        /// <summary>Added in API 23; below it the call fails as Java's NoSuchMethodError does.</summary>
        public global::Android.Service.Notification.StatusBarNotification[] GetActiveNotifications() =>
            (int) Build.VERSION.SdkInt < 23 ? throw new MissingMethodException("NotificationManager", "getActiveNotifications") :
            Handset.Notifications.Select(n => new global::Android.Service.Notification.StatusBarNotification(n.Key, n.Value)).ToArray();
    }

    public sealed class Notification : Java.Lang.Object
    {
        public string ContentTitle { get; private set; }
        public string ContentText { get; private set; }
        public string ChannelId { get; private set; }
        public bool AutoCancel { get; private set; }
        public PendingIntent ContentIntent { get; private set; }
        public IList<Action> Actions { get; } = new List<Action>();

        public abstract class Style : Java.Lang.Object
        {
        }

        public sealed class BigTextStyle : Style
        {
            public string Text { get; private set; }

            public BigTextStyle BigText(string cs)
            {
                Text = cs;
                return this;
            }
        }

        public sealed class Action : Java.Lang.Object
        {
            public string Title { get; private set; }
            public PendingIntent ActionIntent { get; private set; }

            public sealed class Builder
            {
                readonly Action _action;

                public Builder(int icon, string title, PendingIntent intent) =>
                    _action = new Action { Title = title, ActionIntent = intent };

                public Action Build() => _action;
            }
        }

        public sealed class Builder : Java.Lang.Object
        {
            readonly Notification _notification = new Notification();

            public Builder(Context context)
            {
            }

            public Builder(Context context, string channelId) => _notification.ChannelId = channelId;

            public Builder SetContentTitle(string title) => With(() => _notification.ContentTitle = title);
            public Builder SetContentText(string text) => With(() => _notification.ContentText = text);
            public Builder SetContentIntent(PendingIntent intent) => With(() => _notification.ContentIntent = intent);
            public Builder SetChannelId(string channelId) => With(() => _notification.ChannelId = channelId);
            public Builder SetAutoCancel(bool autoCancel) => With(() => _notification.AutoCancel = autoCancel);
            public Builder AddAction(Action action) => With(() => _notification.Actions.Add(action));
            // Icon, expanded style and lock-screen visibility do not show on the text screen.
            public Builder SetSmallIcon(int icon) => this;
            public Builder SetStyle(Style style) => this;
            public Builder SetVisibility(NotificationVisibility visibility) => this;

            public Notification Build() => _notification;

            Builder With(System.Action set)
            {
                set();
                return this;
            }
        }
    }

    [Flags]
    public enum PendingIntentFlags
    {
        CancelCurrent = 0x10000000,
        UpdateCurrent = 0x8000000
    }

    public sealed class PendingIntent : Java.Lang.Object
    {
        // The system keeps one pending intent per kind, request code and intent, extras aside.
        static readonly Dictionary<(bool, int, string, string), PendingIntent> Existing = new Dictionary<(bool, int, string, string), PendingIntent>();

        readonly Context _context;
        Intent _intent;
        readonly bool _broadcast;
        bool _cancelled;

        PendingIntent(Context context, Intent intent, bool broadcast)
        {
            _context = context;
            _intent = intent;
            _broadcast = broadcast;
        }

        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags) =>
            Get(context, requestCode, intent, flags, false);

        public static PendingIntent GetBroadcast(Context context, int requestCode, Intent intent, PendingIntentFlags flags) =>
            Get(context, requestCode, intent, flags, true);

        /// <summary>A matching pending intent is given again (UpdateCurrent: with the new intent's
        /// extras), unless CancelCurrent cancels it for a new one.</summary>
        static PendingIntent Get(Context context, int requestCode, Intent intent, PendingIntentFlags flags, bool broadcast)
        {
            // Only the action and component class are compared. Android's match also counts data,
            // type, package and categories, so intents that differ only in those share one pending
            // intent here.
            var key = (broadcast, requestCode, intent.Action, intent.Component?.ClassName);
            if (Existing.TryGetValue(key, out var existing))
            {
                if (!flags.HasFlag(PendingIntentFlags.CancelCurrent))
                {
                    if (flags.HasFlag(PendingIntentFlags.UpdateCurrent))
                        existing._intent = intent;
                    return existing;
                }
                existing._cancelled = true;
            }
            return Existing[key] = new PendingIntent(context, intent, broadcast);
        }

        internal static void CancelAll() => Existing.Clear();

        /// <summary>Delivers the intent: a broadcast to the app's receivers, an activity intent to the
        /// single-top activity on top. A cancelled one delivers nothing.</summary>
        public void Send()
        {
            if (_cancelled)
                return;
            // An activity intent always goes to the current activity's OnNewIntent, whatever
            // component or flags it names, where Android can start the named activity.
            if (_broadcast)
                BroadcastReceiver.Deliver(_context, _intent);
            else
                Handset.CurrentActivity.PerformNewIntent(_intent);
        }
    }

    public sealed class TaskStackBuilder : Java.Lang.Object
    {
        readonly Context _context;
        readonly List<Intent> _intents = new List<Intent>();

        TaskStackBuilder(Context context) => _context = context;

        public static TaskStackBuilder Create(Context context) => new TaskStackBuilder(context);

        /// <summary>The app's activities declare no parent, so the stack gains nothing.</summary>
        public TaskStackBuilder AddParentStack(Java.Lang.Class sourceActivityClass) => this;

        public TaskStackBuilder AddNextIntent(Intent nextIntent)
        {
            _intents.Add(nextIntent);
            return this;
        }

        /// <summary>
        /// Only the last intent added is used, where Android builds one pending intent that starts
        /// every intent in the stack.
        /// </summary>
        public PendingIntent GetPendingIntent(int requestCode, PendingIntentFlags flags) =>
            PendingIntent.GetActivity(_context, requestCode, _intents.Last(), flags);
    }

    public sealed class AlertDialog : Java.Lang.Object
    {
        readonly Handset.Dialog _dialog = new Handset.Dialog();

        public void Show() => Handset.Dialogs.Add(_dialog);

        public sealed class Builder : Java.Lang.Object
        {
            readonly AlertDialog _alert = new AlertDialog();
            string _title;

            public Builder(Context context)
            {
            }

            public Builder SetTitle(string title)
            {
                _title = title;
                return this;
            }

            public Builder SetMessage(string message)
            {
                _alert._dialog.Message = message;
                return this;
            }

            /// <summary>
            /// The button text is dropped; only the handler is kept, and Yes or No calls it with
            /// the dialog as the sender.
            /// </summary>
            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                _alert._dialog.Yes = () => handler(_alert, new DialogClickEventArgs());
                return this;
            }

            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                _alert._dialog.No = () => handler(_alert, new DialogClickEventArgs());
                return this;
            }

            public AlertDialog Show()
            {
                if (!string.IsNullOrEmpty(_title))
                    _alert._dialog.Message = _title + ": " + _alert._dialog.Message;
                _alert.Show();
                return _alert;
            }
        }
    }
}

namespace Android.Service.Notification
{
    public sealed class StatusBarNotification : Java.Lang.Object
    {
        public StatusBarNotification(int id, App.Notification notification)
        {
            Id = id;
            Notification = notification;
        }

        public int Id { get; }
        public App.Notification Notification { get; }
    }
}

namespace Android.Arch.Lifecycle
{
    public sealed class Lifecycle : Java.Lang.Object
    {
        public enum State
        {
            Destroyed,
            Initialized,
            Created,
            Started,
            Resumed
        }

        public State CurrentState { get; internal set; } = State.Initialized;
    }
}

namespace Android.Support.V4.App
{
    public class FragmentActivity : Android.App.Activity
    {
        public Arch.Lifecycle.Lifecycle Lifecycle => LifecycleState;
    }
}

namespace Android.Support.V7.App
{
    public class AppCompatActivity : V4.App.FragmentActivity
    {
    }
}
