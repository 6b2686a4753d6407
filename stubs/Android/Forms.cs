// Stands in for Xamarin.Forms.Platform.Android: Forms.Init sets the platform services (the main
// thread, timers, links, named sizes, the image cache store), the system resources and the
// Application.Properties store in the phone's data folder; FormsAppCompatActivity loads the app,
// whose MainPage the phone's text screen shows, and passes the activity lifecycle on to it. The
// renderer classes only compile: the text screen draws the pages itself.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net.Http;
using System.Reflection;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class ExportRendererAttribute : HandlerAttribute
    {
        public ExportRendererAttribute(Type handler, Type target)
            : base(handler, target)
        {
        }
    }

    public static class Forms
    {
        public static Context Context { get; private set; }

        public static void Init(Context activity, Bundle bundle)
        {
            Context = activity;
            Android.App.Application.Context = activity;
            Device.PlatformServices = new Platform.Android.AndroidPlatformServices();
            Device.SetIdiom(TargetIdiom.Phone);
            Device.SetFlags(new List<string>());
            Device.Info = new Platform.Android.PhoneDeviceInfo();
            DependencyService.Register<ISystemResourcesProvider, Platform.Android.ResourcesProvider>();
            DependencyService.Register<IDeserializer, Platform.Android.Deserializer>();
        }
    }
}

namespace Xamarin.Forms.Platform.Android
{
    public class FormsAppCompatActivity : global::Android.Support.V7.App.AppCompatActivity
    {
        Application _application;
        bool _started;

        public Application Application => _application;

        protected void LoadApplication(Application application)
        {
            Application.SetCurrentApplication(application);
            _application = application;
            application.PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == nameof(Application.MainPage))
                    ShowNavigation(application.MainPage as NavigationPage);
            };
            ShowNavigation(application.MainPage as NavigationPage);
        }

        // As the navigation renderer's fragment transactions do, a push or pop shown on the screen
        // ends on a later turn of the main thread, not within the call that asked for it.
        static void ShowNavigation(NavigationPage page)
        {
            if (page == null)
                return;
            var controller = (INavigationPageController)page;
            controller.PushRequested -= OnNavigationRequested;
            controller.PushRequested += OnNavigationRequested;
            controller.PopRequested -= OnNavigationRequested;
            controller.PopRequested += OnNavigationRequested;
            controller.PopToRootRequested -= OnNavigationRequested;
            controller.PopToRootRequested += OnNavigationRequested;
        }

        static void OnNavigationRequested(object sender, NavigationRequestedEventArgs args)
        {
            var shown = new TaskCompletionSource<bool>();
            Looper.MainLooper.Post(() => shown.SetResult(true));
            args.Task = shown.Task;
        }

        protected override void OnStart()
        {
            base.OnStart();
            // A second start sends nothing, so Application.OnResume is never raised here, and
            // Sleep goes out on each pause. Xamarin.Forms sends resume when a stopped activity
            // starts again, and sleep when it stops.
            if (!_started)
                _application?.SendStart();
            _started = true;
        }

        protected override void OnPause()
        {
            base.OnPause();
            // Sleep also saves Application.Properties.
            _application?.SendSleep();
        }
    }

    sealed class AndroidPlatformServices : IPlatformServices
    {
        static readonly HashSet<Timer> Timers = new HashSet<Timer>();
        static readonly Looper Main = Looper.MainLooper;

        public bool IsInvokeRequired => !Main.IsCurrentThread;
        /// <summary>
        /// This is always light, whatever the phone's setting, while Xamarin.Forms reads the
        /// system's night mode.
        /// </summary>
        public OSAppTheme RequestedTheme => OSAppTheme.Light;
        public string RuntimePlatform => Device.Android;

        public void BeginInvokeOnMainThread(Action action) => Main.Post(action);

        public Ticker CreateTicker() => new MainThreadTicker();

        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

        public string GetHash(string input) => GetMD5Hash(input);

        public string GetMD5Hash(string input) => Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(input)));

        /// <summary>Android's text sizes in scaled pixels.</summary>
        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
        {
            switch (size)
            {
                case NamedSize.Micro: return 10;
                case NamedSize.Small: return 14;
                case NamedSize.Medium: return 17;
                case NamedSize.Large: return 22;
                case NamedSize.Body: return 16;
                case NamedSize.Caption: return 12;
                case NamedSize.Header: return 96;
                case NamedSize.Title: return 24;
                case NamedSize.Subtitle: return 16;
                default: return 14;
            }
        }

        /// <summary>
        /// Every name gives Color.Default, while Xamarin.Forms looks the name up among Android's
        /// system colors.
        /// </summary>
        public Color GetNamedColor(string name) => Color.Default;

        public async Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken)
        {
            using (var client = new HttpClient())
            {
                var response = await client.GetAsync(uri, cancellationToken);
                return response.IsSuccessStatusCode ? new MemoryStream(await response.Content.ReadAsByteArrayAsync()) : null;
            }
        }

        public IIsolatedStorageFile GetUserStoreForApplication() => new IsolatedStorageFile();

        /// <summary>Hands the address to the phone, which opens it with another app.</summary>
        public void OpenUriAction(Uri uri) => global::Android.Handset.Opened.Add(uri.ToString());

        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            Timer timer = null;
            timer = new Timer(_ => Main.Post(() =>
            {
                if (callback())
                    timer.Change(interval, Timeout.InfiniteTimeSpan);
                else
                    lock (Timers)
                        Timers.Remove(timer);
            }));
            lock (Timers)
                Timers.Add(timer);
            timer.Change(interval, Timeout.InfiniteTimeSpan);
        }

        public void QuitApplication() => ((global::Android.App.Activity) Forms.Context).PerformDestroy();

        /// <summary>
        /// This returns the constraints as the size and measures nothing, while the real service
        /// measures the native view.
        /// </summary>
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) =>
            new SizeRequest(new Size(widthConstraint, heightConstraint));
    }

    /// <summary>A 1080 x 1920 screen at 3 pixels to the unit.</summary>
    sealed class PhoneDeviceInfo : DeviceInfo
    {
        public override Size PixelScreenSize => new Size(1080, 1920);
        public override Size ScaledScreenSize => new Size(360, 640);
        public override double ScalingFactor => 3;
    }

    /// <summary>Animation frames, every 16 ms on the main thread while an animation runs.</summary>
    sealed class MainThreadTicker : Ticker
    {
        Timer _timer;

        protected override void EnableTimer() =>
            _timer = new Timer(_ => Looper.MainLooper.Post(() => SendSignals()), null, 16, 16);

        protected override void DisableTimer() => _timer?.Dispose();
    }

    sealed class IsolatedStorageFile : IIsolatedStorageFile
    {
        static string PathOf(string path) => global::Android.Handset.DataFile(Path.Combine("isolated", path));

        public Task CreateDirectoryAsync(string path) => Task.FromResult(Directory.CreateDirectory(PathOf(path)));

        public Task<bool> GetDirectoryExistsAsync(string path) => Task.FromResult(Directory.Exists(PathOf(path)));

        public Task<bool> GetFileExistsAsync(string path) => Task.FromResult(File.Exists(PathOf(path)));

        public Task<DateTimeOffset> GetLastWriteTimeAsync(string path) => Task.FromResult(new DateTimeOffset(File.GetLastWriteTimeUtc(PathOf(path))));

        public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access) =>
            Task.FromResult<Stream>(File.Open(PathOf(path), mode, access));

        public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access, FileShare share) =>
            Task.FromResult<Stream>(File.Open(PathOf(path), mode, access, share));
    }

    sealed class ResourcesProvider : ISystemResourcesProvider
    {
        /// <summary>
        /// The dictionary is empty, so the Device.Styles keys resolve to nothing here, while
        /// Xamarin.Forms fills them with the platform's text styles.
        /// </summary>
        public IResourceDictionary GetSystemResources() => new ResourceDictionary();
    }

    /// <summary>Application.Properties, kept in the phone's data folder across restarts.</summary>
    sealed class Deserializer : IDeserializer
    {
        static string File => global::Android.Handset.DataFile("PropertyStore.forms");

        public Task<IDictionary<string, object>> DeserializePropertiesAsync()
        {
            if (!System.IO.File.Exists(File))
                return Task.FromResult<IDictionary<string, object>>(new Dictionary<string, object>());
            using (var stream = System.IO.File.OpenRead(File))
                return Task.FromResult((IDictionary<string, object>) new DataContractSerializer(typeof(Dictionary<string, object>)).ReadObject(stream));
        }

        public Task SerializePropertiesAsync(IDictionary<string, object> properties)
        {
            using (var stream = System.IO.File.Create(File))
                new DataContractSerializer(typeof(Dictionary<string, object>)).WriteObject(stream, new Dictionary<string, object>(properties));
            return Task.CompletedTask;
        }
    }

    public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
    {
        public ElementChangedEventArgs(TElement oldElement, TElement newElement)
        {
            OldElement = oldElement;
            NewElement = newElement;
        }

        public TElement OldElement { get; }
        public TElement NewElement { get; }
    }

    public static class ColorExtensions
    {
        public static global::Android.Graphics.Color ToAndroid(this Color self) =>
            new global::Android.Graphics.Color(((int) (self.A * 255) << 24) | ((int) (self.R * 255) << 16) | ((int) (self.G * 255) << 8) | (int) (self.B * 255));
    }

    public class VisualElementRenderer<TElement> : global::Android.Views.View where TElement : VisualElement
    {
        public TElement Element { get; protected set; }

        protected virtual void OnElementChanged(ElementChangedEventArgs<TElement> e)
        {
        }

        protected virtual void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }
    }

    public class ViewRenderer<TView, TNativeView> : VisualElementRenderer<TView> where TView : View where TNativeView : global::Android.Views.View
    {
        public TNativeView Control { get; protected set; }
    }

    public class EntryRenderer : ViewRenderer<Entry, global::Android.Widget.EditText>
    {
    }

    public class PickerRenderer : ViewRenderer<Picker, global::Android.Widget.EditText>
    {
    }

    public class SwitchRenderer : ViewRenderer<Switch, global::Android.Widget.Switch>
    {
    }
}

namespace Xamarin.Forms.Platform.Android.AppCompat
{
    public class NavigationPageRenderer : VisualElementRenderer<NavigationPage>
    {
        public NavigationPageRenderer(Context context)
        {
        }
    }
}
