/*
 * Binder that the location service returns from OnBind, giving a client in the same process a
 * direct reference to that service.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;

namespace MobileDriver.Droid.Services.BackgroundLocationService
{
    public class LocationServiceBinder : Binder
    {
        readonly DroidLocationManager _service;
        public LocationServiceBinder(DroidLocationManager service)
        {
            _service = service;
        }

        public DroidLocationManager GetService()
        {
            return _service;
        }
    }
}
