/*
 * Implements IGeolocationService with fixed answers and no device access. The status is always Ok,
 * every location check passes, the position is always latitude 0 and longitude 0, and the timer
 * methods do nothing.
 */
using System;
using System.Threading.Tasks;
using LanguageExt;
using Xamarin.Essentials;

namespace NorbeVel.Mobile.Core.Services.Geolocation
{
    public class GeolocationServiceStub : IGeolocationService
    {
        public Task<GeolocationStatus> GetStateAsync()
        {
            return Task.FromResult(GeolocationStatus.Ok);
        }

        public event EventHandler<PositionChangedEventArgs> PositionChanged;

        public Task<bool> IsInLocationAsync(string longitude, string latitude, string distanceForGeoAlertString)
        {
            return Task.FromResult(true);
        }

        public Task<Option<Location>> GetPositionAsync(bool refresh)
        {
            // refresh is ignored, and the result is always Some and never None.
            return Task.FromResult<Option<Location>>(new Location(0d, 0d));
        }

        public void StartPositionUpdate(int interval = 60000)
        {
            // do nothing on stub
        }

        public void StopPositionUpdate()
        {
            // do nothing on stub
        }
    }
}
