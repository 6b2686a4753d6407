/*
 * Android service that keeps location updates running in the foreground. A start command posts an
 * ongoing notification and begins position updates, and binding returns a binder that wraps this
 * instance. StartUpdatingLocation and StopUpdatingLocation send start and stop messages and track
 * a flag, so each message goes out once per cycle. Stopping also ends position updates and the
 * service itself.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using NorbeVel.Mobile.Core.Services.Contracts;
using MobileDriver.Droid.Helpers;
using MobileDriver.Droid.Services.BackgroundLocationService;
using System;
using Xamarin.Forms;

namespace MobileDriver.Droid.Services
{
    [Service]
    [IntentFilter(new[] { DroidConstants.BackgroundLocationService })]
    public class DroidLocationManager : Service, ILocationManager
    {
        protected Android.Locations.LocationManager LocMgr = Android.App.Application.Context.GetSystemService(Context.LocationService) as Android.Locations.LocationManager;
        bool _isUpdateStarted = false;
        LocationServiceBinder _binder;
        int count = 0;

        public void StartUpdatingLocation()
        {
            // The flag makes repeated calls do nothing until StopUpdatingLocation clears it.
            if (!_isUpdateStarted)
            {
                MessagingCenter.Send<object>(this, "StartLocationService");
                _isUpdateStarted = true;
            }
        }

        public void StopUpdatingLocation()
        {
            if (_isUpdateStarted)
            {
                MessagingCenter.Send<object>(this, "StopLocationService");
                App.GeolocationService.StopPositionUpdate();
                StopSelf();
                _isUpdateStarted = false;
            }


        }

        public override IBinder OnBind(Intent intent)
        {
            _binder = new LocationServiceBinder(this);
            return _binder;
        }

        public override void OnTaskRemoved(Intent rootIntent)
        {
            base.OnTaskRemoved(rootIntent);

            // Ends the service when the app's task is removed, for example when it is swiped away
            // from recents.
            StopSelf();
        }

        [Obsolete("deprecated")]
        public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            StartServiceInForeground();
            App.GeolocationService.StartPositionUpdate(60000);
            // With NotSticky, if the system kills the service it is not recreated until something
            // starts it again.
            return StartCommandResult.NotSticky;
        }

        private void StartServiceInForeground()
        {
            var ForegroundIntent = new Intent(this, typeof(MainActivity));
            // ClearTop makes a tap on the notification return to an existing MainActivity and
            // close the activities above it.
            ForegroundIntent.AddFlags(ActivityFlags.ClearTop);
            Notification notification = null;
            Notification.Builder builder = null;

            var pendingIntent = PendingIntent.GetActivity(this, 0, ForegroundIntent, 0);
            // From Android O a notification needs a channel, so the builder is given one on those
            // versions.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
                builder = new Notification.Builder(this, "10001");
            else
                builder = new Notification.Builder(this);
            builder = builder.SetContentIntent(pendingIntent)
                             .SetSmallIcon(Resource.Drawable.icon_notification)
                             .SetContentTitle("LMP Mobile Driver")
                             .SetContentText("Updating location...");
            if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
                builder.SetChannelId("10001");
            notification = builder.Build();
            StartForeground(64, notification);

        }

        public override bool StopService(Intent name)
        {
            // Removes the notification together with the foreground state before stopping.
            StopForeground(true);
            return base.StopService(name);
        }
    }
}
