// Stands in for the phone the driver holds: starts the app's MainActivity as Android would
// (OnCreate, OnStart, OnPostResume), then takes one command a line from standard input and, once
// the work it started has settled, prints the screen: the page (stubs/Phone/Screen.cs), then the
// toasts, the open dialog, the notifications and the addresses the app asked the phone to open.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Android;
using Android.OS;
using MobileDriver.Droid;
using Xamarin.Forms;

namespace Phone
{
    public static class Program
    {
        static readonly Looper UiThread = Looper.MainLooper;
        static MainActivity _activity;

        public static async Task Main(string[] args)
        {
            Print(await StartAsync());
            string line;
            while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
            {
                if (line.Trim().Length > 0)
                    Print(await RunAsync(line));
            }
            await StopAsync();
        }

        static void Print(IEnumerable<string> lines)
        {
            foreach (var line in lines)
                Console.WriteLine(line);
            Console.Out.Flush();
        }

        /// <summary>Starts the app as the launcher does on a phone just turned on, and gives the first screen.</summary>
        public static async Task<IList<string>> StartAsync()
        {
            HttpWatch.Start();
            Handset.Restart();
            UiThread.Post(() =>
            {
                _activity = new MainActivity();
                _activity.PerformCreate(null);
                _activity.PerformStart();
                _activity.PerformResume();
            });
            return await SettleAsync();
        }

        /// <summary>The app goes away as when the user closes it; its properties are saved.</summary>
        public static async Task StopAsync()
        {
            UiThread.Post(() => _activity.PerformDestroy());
            await SettleAsync();
        }

        /// <summary>Carries out one of the user's commands and gives the screen once it has settled.</summary>
        public static async Task<IList<string>> RunAsync(string command)
        {
            // "wait SECONDS": the phone's clock moves on, and the timers due meanwhile run in turn.
            var words = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 2 && words[0] == "wait" && int.TryParse(words[1], out var seconds))
            {
                var until = UiThread.UptimeMillis + seconds * 1000L;
                while (UiThread.Advance(until))
                    await SettleAsync();
                return await SettleAsync();
            }
            UiThread.Post(async () =>
            {
                if (!PhoneCommand(command.Trim()) && !await Screen.ExecuteAsync(CurrentPage(), command))
                    Console.WriteLine($"unknown command \"{command.Trim()}\"");
            });
            return await SettleAsync();
        }

        static bool PhoneCommand(string command)
        {
            var parts = command.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
            switch (parts[0].ToLowerInvariant())
            {
                case "screen":
                    return true;
                case "yes":
                case "no":
                    if (!Handset.Answer(parts[0].ToLowerInvariant() == "yes"))
                        Console.WriteLine("no dialog is open");
                    return true;
                case "notify":
                    var action = parts.Length == 3 && int.TryParse(parts[1], out var id) && Handset.Notifications.TryGetValue(id, out var notification)
                        ? notification.Actions.FirstOrDefault(a => string.Equals(a.Title, parts[2], StringComparison.OrdinalIgnoreCase))
                        : null;
                    if (action == null)
                        Console.WriteLine($"no notification action \"{command.Substring(6).Trim()}\"");
                    else
                        action.ActionIntent.Send();
                    return true;
                case "gps":
                    var fix = Handset.ParseGps(string.Join(",", parts.Skip(1)));
                    if (fix == null && command.Substring(3).Trim() != "off")
                        Console.WriteLine("gps takes LAT LON or off");
                    else
                        Handset.Gps = fix;
                    return true;
                case "camera":
                    Plugin.Media.MediaImplementation.PhotoPath = parts.Length > 1 ? command.Substring(6).Trim() : null;
                    return true;
                default:
                    return false;
            }
        }

        static Page CurrentPage() => Application.Current == null ? null : Screen.CurrentPage(Application.Current);

        static Page _shown, _shownRoot;

        static List<string> Capture()
        {
            // As Android's page renderers do, the page leaving the screen disappears and the one
            // coming onto it appears; so does the main page (a NavigationPage with its bar), as
            // the activity shows it.
            var root = Application.Current?.MainPage;
            if (root != _shownRoot)
            {
                _shownRoot?.SendDisappearing();
                _shownRoot = root;
                root?.SendAppearing();
            }
            var page = CurrentPage();
            if (page != _shown)
            {
                _shown?.SendDisappearing();
                _shown = page;
                page?.SendAppearing();
            }
            var lines = Screen.Render(page).ToList();
            foreach (var toast in Handset.Toasts)
            {
                var caption = toast.Split('\n');
                lines.Add(caption.Length > 1 ? $"toast [{caption[0]}]: {string.Join(" ", caption.Skip(1))}" : "toast: " + toast);
            }
            lines.AddRange(Handset.Dialogs.Select(d => $"dialog: {d.Message} [yes/no]"));
            foreach (var n in Handset.Notifications)
            {
                var actions = n.Value.Actions.Count > 0 ? $" [{string.Join(", ", n.Value.Actions.Select(a => a.Title))}]" : "";
                lines.Add($"notification {n.Key}: {n.Value.ContentTitle} - {n.Value.ContentText}{actions}");
            }
            lines.AddRange(Handset.Opened.Select(uri => "opened: " + uri));
            return lines;
        }

        /// <summary>
        /// Waits until the main thread is idle, no request is on its way and the screen has stayed
        /// the same for a moment (at most ten seconds), then takes the screen; toasts and opened
        /// addresses show once.
        /// </summary>
        static async Task<IList<string>> SettleAsync()
        {
            var watch = Stopwatch.StartNew();
            var stableSince = TimeSpan.Zero;
            List<string> last = null;
            while (watch.Elapsed < TimeSpan.FromSeconds(10))
            {
                await Task.Delay(50);
                var idle = UiThread.IsIdle && HttpWatch.InFlight == 0;
                List<string> screen = null;
                await UiThread.RunAsync(() => screen = Capture());
                if (last == null || !screen.SequenceEqual(last) || !idle)
                {
                    last = screen;
                    stableSince = watch.Elapsed;
                }
                else if (watch.Elapsed - stableSince >= TimeSpan.FromMilliseconds(300))
                    break;
            }
            await UiThread.RunAsync(() =>
            {
                last = Capture();
                Handset.Toasts.Clear();
                Handset.Opened.Clear();
            });
            return last;
        }

        /// <summary>Counts the HTTP requests on their way, from HttpClient's diagnostic events.</summary>
        sealed class HttpWatch : IObserver<DiagnosticListener>, IObserver<KeyValuePair<string, object>>
        {
            static int _inFlight;
            static IDisposable _subscription;

            public static int InFlight => Volatile.Read(ref _inFlight);

            public static void Start() => _subscription ??= DiagnosticListener.AllListeners.Subscribe(new HttpWatch());

            public void OnNext(DiagnosticListener listener)
            {
                if (listener.Name == "HttpHandlerDiagnosticListener")
                    listener.Subscribe(this);
            }

            public void OnNext(KeyValuePair<string, object> e)
            {
                if (e.Key == "System.Net.Http.HttpRequestOut.Start")
                    Interlocked.Increment(ref _inFlight);
                else if (e.Key == "System.Net.Http.HttpRequestOut.Stop")
                    Interlocked.Decrement(ref _inFlight);
            }

            public void OnCompleted()
            {
            }

            public void OnError(Exception error)
            {
            }
        }
    }
}
