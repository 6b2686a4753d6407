using System;
using System.Threading.Tasks;
using LanguageExt;
using Xamarin.Essentials;

namespace NorbeVel.Mobile.Core.Services.Geolocation
{
    public interface IGeolocationService
    {
        Task<GeolocationStatus> GetStateAsync();

        event EventHandler<PositionChangedEventArgs> PositionChanged;

        /// <summary>
        /// True when the driver is within the alert distance (metres) of the given point.
        /// </summary>
        Task<bool> IsInLocationAsync(string longitude, string latitude, string distanceForGeoAlertString);

        Task<Option<Location>> GetPositionAsync(bool refresh = false);

        void StartPositionUpdate(int interval = 60000);

        void StopPositionUpdate();
    }

    public interface IGeolocationPermissionChecker
    {
        PermissionCheckResult Check();
    }

    /// <summary>
    /// NeedsElevation: location is allowed only while the app is in use, not in the background.
    /// </summary>
    public enum PermissionCheckResult
    {
        Granted,
        NeedsElevation,
        Denied
    }

    public enum GeolocationStatus
    {
        Ok,
        Disabled,
        NoPermissions,
        Unknown
    }

    /// <summary>
    /// Moving tracking polls every minute, stationary tracking every five.
    /// </summary>
    public enum LocationType
    {
        Moving,
        Stationary
    }
}
