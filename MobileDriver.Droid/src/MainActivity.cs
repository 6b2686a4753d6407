/*
 * Main Android activity. It sets up the cross-platform app, registers the platform services,
 * creates the location-service handler, asks for location permissions and passes lifecycle events
 * on to the handler. OnCreate runs in order: Forms init, dependency registration, handler setup,
 * app load, then the permission check, which either binds the location service at once or asks the
 * user. A granted fine-location result then binds the service. OnNewIntent handles notification
 * intents by cancelling the notification and opening a page. Two exported methods switch the
 * environment mode and turn App Center on or off.
 */
using System;
using System.Linq;
using Acr.UserDialogs;
using Android;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.Content;
using Android.Widget;
using Java.Interop;
using NorbeVel.Mobile.Core;
using NorbeVel.Mobile.Core.Infrastructure.Notifications;
using NorbeVel.Mobile.Droid.Infrastructure;
using NorbeVel.Mobile.Droid.Infrastructure.UserDialogs;
using Microsoft.AppCenter;
using MobileDriver.Data.Entities.Common;
using MobileDriver.Pages;
using Xamarin.Forms;
using AppMode = NorbeVel.Mobile.Core.Infrastructure.Environment.AppMode;

namespace MobileDriver.Droid
{
    /// <summary>
    /// Creates and discards one instance of each of two types, so that both are referenced and
    /// constructed from code; OnCreate calls Include.
    /// </summary>
    internal class LinkerFix
    {
        public void Include()
        {
            new NorbeVel.Mobile.Core.Infrastructure.Controls.RoundedEntry();
            new XLabs.Platform.Services.Geolocation.Geolocator();
        }
    }

    /// <summary>
    /// With SingleTop, an intent sent to the running top activity arrives in OnNewIntent instead of
    /// creating a new activity.
    /// </summary>
    [Activity(Label = "VALVOFEN Mobile Driver", Icon = "@drawable/icon", Theme = "@style/MyTheme.Splash", MainLauncher = true, LaunchMode = LaunchMode.SingleTop, ScreenOrientation = ScreenOrientation.Portrait, ConfigurationChanges = ConfigChanges.Orientation)]
    public class MainActivity : Xamarin.Forms.Platform.Android.FormsAppCompatActivity
    {
        /// <summary>
        /// Request code sent with the permission request; OnRequestPermissionsResult does not check
        /// it.
        /// </summary>
        private const int RequestLocationId = 1000;
        /// <summary>
        /// Set in OnCreate before the app is loaded. OnStart, OnPostResume and the permission paths
        /// use it without a null check, while OnDestroy does check.
        /// </summary>
        public LocationServiceHandler LocationServiceHandler { get; private set; }

        protected override void OnNewIntent(Android.Content.Intent intent)
        {
            // A reload extra is accepted here but triggers no action.
            if(intent.HasExtra("KeyReload"))
            {
            }

            if(intent.HasExtra("SpecialAction"))
            {
                var manager = (NotificationManager) GetSystemService(NotificationService);

                // Cancel only when the notification is still active, so an id that is already gone
                // is skipped; below API 23 the active ones can't be listed, so the id is cancelled as
                // it is.
                if(intent.HasExtra("NotificationId"))
                {
                    // Reads 0 when the extra is present but not an int.
                    var id = intent.GetIntExtra("NotificationId", 0);
                    if(Build.VERSION.SdkInt < BuildVersionCodes.M || manager.GetActiveNotifications().Any(x => x.Id == id))
                        manager.Cancel(id);
                }

                // The notification is cancelled first, so a SpecialAction value that matches
                // neither case still clears it but opens no page.
                if(intent.GetIntExtra("SpecialAction", 0) == (int) NotificationSpecialAction.UpdateUnUpdatedOFD)
                {
                    // Opens the orders page for the current date and time.
                    NorbeVelApp.Navigation.PushAsync(new ViewOrdersPage(DateTime.Now));
                }
                else if( intent.GetIntExtra("SpecialAction", 0) == (int) NotificationSpecialAction.OpenDeliveryUpdatePage)
                {
                    // OrderId falls back to 0 when it is absent.
                    var id = intent.GetIntExtra("OrderId", 0);
                    NorbeVelApp.Navigation.PushAsync(new DetailsPage(id));
                }
            }

            base.OnNewIntent(intent);
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            new LinkerFix().Include();

            Xamarin.Forms.Forms.Init(this, bundle);

            RegisterDependencies();

            AdvancedTimerImplementation.Init();

            UserDialogs.Instance = MultilineAndroidUserDialogs.Create(this);

            // The handler is created before the app is loaded, so its message subscriptions exist
            // before any app code runs.
            SetupGeolocationHandler();

            var app = new App();
            LoadApplication(app);

            // Switches from the splash theme to the main theme once the app is loaded.
            SetTheme(Resource.Style.MyTheme);

            // Must come after SetupGeolocationHandler, since a permission that is already granted
            // binds the service at once.
            GetLocationPermissions();

            Xamarin.Essentials.Platform.Init(this, bundle);
        }

        protected override void OnStart()
        {
            base.OnStart();

            // Below API 23 permissions are granted at install time, so the service is bound
            // directly and the channel and state check are skipped.
            if(Build.VERSION.SdkInt < BuildVersionCodes.M)
            {
                LocationServiceHandler.StartGeolocationService();
                return;
            }

            // Notification channels exist from API 26, so the channel is created only there, on
            // every start.
            if(Build.VERSION.SdkInt >= BuildVersionCodes.O)
            {
                var importance = NotificationImportance.High;
                var notificationChannel = new NotificationChannel("10001", "com.welvorix.mobiledriver", importance);
                var notificationManager = (NotificationManager) Forms.Context.GetSystemService(NotificationService);
                notificationManager.CreateNotificationChannel(notificationChannel);
            }

            LocationServiceHandler.OnLifecycleStateChange();
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
            Xamarin.Essentials.Platform.OnRequestPermissionsResult(requestCode, permissions, grantResults);

            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            // Fine location decides; background location, asked for with it, is denied below
            // Android 10 and from Android 11 on.
            var fineLocation = Array.IndexOf(permissions, Manifest.Permission.AccessFineLocation);
            // IndexOf gives -1 when fine location was not part of this request; grantResults runs
            // in parallel with permissions.
            if(fineLocation >= 0 && grantResults[fineLocation] == Permission.Granted)
            {
                LocationServiceHandler.StartGeolocationService();
            }
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();

            // Dispose removes the message subscriptions and unbinds the service if it is bound.
            LocationServiceHandler?.Dispose();

            var loadingService = DependencyService.Get<ILoadingService>();
            loadingService.PrepareForDestruction();
        }

        protected override void OnPostResume()
        {
            base.OnPostResume();
            // Rechecked on every resume, so a start or stop that was waiting for the Resumed state
            // takes place when the activity comes back.
            LocationServiceHandler.OnLifecycleStateChange();
        }

        /// <summary>
        /// Maps core service contracts to their Android implementations; this runs in OnCreate
        /// before the app object is created.
        /// </summary>
        private void RegisterDependencies()
        {
            DependencyService.Register<NorbeVel.Mobile.Core.Services.Contracts.ISoundService, Services.DroidSoundService>();
            DependencyService.Register<NorbeVel.Mobile.Core.Services.Contracts.IApplicationCloseService, DroidApplicationCloseService>();
            DependencyService.Register<NorbeVel.Mobile.Core.Services.Contracts.IDeviceInfoService, DroidDeviceInfoService>();
            DependencyService.Register<NorbeVel.Mobile.Core.Services.Contracts.INetworkInfoService, DroidNetworkInfoService>();
            DependencyService.Register<NorbeVel.Mobile.Core.Services.Contracts.ILocationManager, Services.DroidLocationManager>();
            DependencyService.Register<ILoadingService, DroidLoadingService>();
            DependencyService.Register<MobileDriver.Services.INotifyService, Services.DroidNotifyService>();
            DependencyService.Register<NorbeVel.Mobile.Core.Services.Contracts.IImageResizer, Services.DroidImageResizer>();

            DependencyService.Register<NorbeVel.Mobile.Core.Services.Geolocation.IGeolocationPermissionChecker, GeolocationPermissionChecker>();
        }

        private void GetLocationPermissions()
        {
            var permission = Manifest.Permission.AccessFineLocation;

            // Already granted: the service is bound right away and no prompt is shown.
            if(ContextCompat.CheckSelfPermission(this, permission) == Permission.Granted)
            {
                LocationServiceHandler.StartGeolocationService();
            }
            else
            {
                // All three permissions are asked for together, and the answer arrives in
                // OnRequestPermissionsResult.
                var permissionList = new[] { Manifest.Permission.AccessBackgroundLocation, Manifest.Permission.AccessCoarseLocation, Manifest.Permission.AccessFineLocation };
                RequestPermissions(permissionList, RequestLocationId);
            }
        }

        public void SetupGeolocationHandler() => LocationServiceHandler = new LocationServiceHandler(this);

        /// <summary>
        /// Export makes the method callable from Java by this name. It switches to sandbox mode,
        /// blocks until App Center is disabled, and returns an empty string.
        /// </summary>
        [Export("ConfigureForTesting")]
        public string ConfigureForTesting(string arg)
        {
            NorbeVelApp.Environment.SetMode(AppMode.SANDBOX);
            AppCenter.SetEnabledAsync(false).GetAwaiter().GetResult();
            return string.Empty;
        }

        /// <summary>
        /// Same pattern as ConfigureForTesting, but with production mode and App Center enabled.
        /// </summary>
        [Export("ConfigureForProduction")]
        public string ConfigureForProduction(string arg)
        {
            NorbeVelApp.Environment.SetMode(AppMode.PROD);
            AppCenter.SetEnabledAsync(true).GetAwaiter().GetResult();
            return string.Empty;
        }
    }
}
