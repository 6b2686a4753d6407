/*
 * Receives the bind callbacks for the location service and passes the binder to the activity's
 * location handler, which drops it again when the service disconnects.
 */
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Runtime;
using System;

namespace MobileDriver.Droid.Services.BackgroundLocationService
{
    class LocationServiceConnection : Java.Lang.Object, IServiceConnection
    {
        readonly MainActivity _activity;
        LocationServiceBinder _binder;

        public LocationServiceConnection(MainActivity activity)
        {
            _activity = activity;
        }
        public void OnServiceConnected(Android.Content.ComponentName name, IBinder service)
        {
            // The cast yields null for any other binder type, and then nothing is handed on.
            LocationServiceBinder locationServiceBinder = service as LocationServiceBinder;
            if (locationServiceBinder != null)
            {
                _activity.LocationServiceHandler.SetBinder(locationServiceBinder);
                _binder = locationServiceBinder;
            }
        }

        public void OnServiceDisconnected(ComponentName name)
        {
            _activity.LocationServiceHandler.RemoveBinder();
        }
    }
}
