/*
 * Event data for PositionChanged. It carries the fix that GeolocationService has just stored as
 * its current position.
 */
using System;
using Xamarin.Essentials;

namespace NorbeVel.Mobile.Core.Services.Geolocation
{
    public class PositionChangedEventArgs : EventArgs
    {
        private readonly Location _position;

        public PositionChangedEventArgs(Location position)
        {
            _position = position;
        }

        public Location UpdatedPosition => _position;
    }
}
