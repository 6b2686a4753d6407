/*
 * Tracks the device position and tells listeners when it changes. One shared location request is
 * held in _positionTask; RefreshPosition starts a new one only when none is running, applies the
 * result to _position and raises PositionChanged. A timer started by StartPositionUpdate refreshes
 * periodically. The refresh logic switches between a 60-second moving mode and a 5-minute
 * stationary mode depending on how far the device moved. GetPositionAsync serves the cached fix or
 * forces a refresh, and IsInLocationAsync and GetStateAsync build on it.
 */
using LanguageExt;
using System;
using System.Threading;
using System.Threading.Tasks;
using NorbeVel.Mobile.Core.Services.Contracts;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace NorbeVel.Mobile.Core.Services.Geolocation
{
    public class GeolocationService : IGeolocationService
    {
        /// <summary>
        /// The last accepted fix, replaced by every refresh that yields a location.
        /// </summary>
        private Location _position;
        /// <summary>
        /// The location request in flight, or the last finished one. Concurrent refreshes await
        /// this same request instead of each starting a new one. It is replaced only inside
        /// SetPositionTask.
        /// </summary>
        private Task<Option<Location>> _positionTask;
        private IAdvancedTimer _timer;

        /// <summary>
        /// Moving when the timer interval is exactly 60000 ms, Stationary for any other interval.
        /// It decides which distance thresholds RefreshPosition applies.
        /// </summary>
        private LocationType _currentLocationType;
        /// <summary>
        /// Counts consecutive short moves (under 500 m) in moving mode. Any other accepted move
        /// resets it to 0.
        /// </summary>
        private int _distanceTrackingCounter;

        private IGeolocationPermissionChecker _permissionChecker;

        public GeolocationService(IGeolocationPermissionChecker permissionChecker)
        {
            _permissionChecker = permissionChecker;
            // Starts with no position, so GetPositionAsync answers none until a first fix, which
            // RefreshPosition then takes as it comes.
            _position = null;

            // The task is not awaited, so the constructor returns at once and the first fix
            // arrives later through PositionChanged.
            InitAsync();
        }

        /// <summary>
        /// Probes availability with a low-accuracy request limited to 500 ms. The fix itself is
        /// discarded; only whether the request threw matters. A Denied permission result is
        /// returned before any request is made.
        /// </summary>
        public async Task<GeolocationStatus> GetStateAsync()
        {
            try
            {
                if (_permissionChecker.Check() == PermissionCheckResult.Denied)
                {
                    return GeolocationStatus.NoPermissions;
                }

                await Xamarin.Essentials.Geolocation.GetLocationAsync(
                    new GeolocationRequest(GeolocationAccuracy.Lowest, TimeSpan.FromMilliseconds(500)));

                return GeolocationStatus.Ok;
            }
            catch (FeatureNotEnabledException)
            {
                return GeolocationStatus.Disabled;
            }
            catch (PermissionException)
            {
                return GeolocationStatus.NoPermissions;
            }
            catch (AggregateException)
            {
                return GeolocationStatus.Unknown;
            }
            catch (Exception)
            {
                return GeolocationStatus.Unknown;
            }
        }
        
        public event EventHandler<PositionChangedEventArgs> PositionChanged;

        private async Task InitAsync()
        {
            await RefreshPosition();
        }

        /// <summary>
        /// Returns true when the device is within the alert distance of the given point. It also
        /// returns true when either coordinate is missing or no fix can be obtained. Coordinates
        /// may use a comma or a point as the decimal separator; an unparsable coordinate throws
        /// FormatException.
        /// </summary>
        public async Task<bool> IsInLocationAsync(string longitude, string latitude, string distanceForGeoAlertString)
        {
            if (latitude == null || longitude == null)
            {
                return true;
            }

            var warehousePosition = new Location
            {
                Latitude = double.Parse(latitude.Replace(",","."), System.Globalization.CultureInfo.InvariantCulture),
                Longitude = double.Parse(longitude.Replace(",","."), System.Globalization.CultureInfo.InvariantCulture)
            };

            // A missing or non-integer alert distance falls back to 100 m. For example, "250"
            // gives 250, while "250.5" gives 100.
            int distanceForGeoAlert = 0;
            if (!Int32.TryParse(distanceForGeoAlertString, out distanceForGeoAlert))
            {
                distanceForGeoAlert = 100;
            }

            // none means gps is disabled
            var driverLocationOption = await GetPositionAsync(true);
            if (driverLocationOption.IsNone)
            {
                return true;
            }

            var driverLocation = (Location)driverLocationOption;
            // Kilometres times 1000 gives metres. For example, 0.08 km becomes 80 m, which is
            // within the default 100 m, so the result is true.
            if (warehousePosition.DistanceTo(driverLocation) * 1000 <= distanceForGeoAlert)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns the cached fix unless a refresh is requested or no fix exists yet. A refresh
        /// that yields nothing leaves the old fix in place, so an earlier position can be returned.
        /// A null _position converts to None.
        /// </summary>
        public async Task<Option<Location>> GetPositionAsync(bool refresh)
        {
            if (refresh || _position == null)
            {
                await RefreshPosition();
            }

            return _position;
        }

        /// <summary>
        /// Any running timer is stopped first, so only one timer drives refreshes. Only an interval
        /// of exactly 60000 ms selects moving mode; any other value selects stationary mode.
        /// </summary>
        public void StartPositionUpdate(int interval = 60000)
        {
            if (_timer?.IsTimerEnabled == true)
            {
                StopPositionUpdate();
            }

            if (interval == 60000)
            {
                _currentLocationType = LocationType.Moving;
            }
            else
            {
                _currentLocationType = LocationType.Stationary;
            }

            _timer = DependencyService.Get<IAdvancedTimer>();
            _timer.InitTimer(interval, PositionTimerElapsed, true);

            _timer.StartTimer();
        }

        private void PositionTimerElapsed(object sender, EventArgs e)
        {
            // The refresh is started from the timer callback without being awaited. Overlapping
            // ticks share the pending request through SetPositionTask.
            Task.Factory.StartNew(async () =>
            {
                await RefreshPosition();
            });
        }

        public void StopPositionUpdate()
        {
            _timer?.StopTimer();
            _timer = null;
        }

        /// <summary>
        /// The lock object is static, so every instance of the service shares it, although each
        /// instance guards only its own _positionTask with it.
        /// </summary>
        private static readonly object _locker = new object();

        /// <summary>
        /// Awaits the shared request and then applies the mode logic in a continuation. A failed,
        /// cancelled or empty result leaves the position, the counter and the mode unchanged. Every
        /// other path stores the fix and raises PositionChanged; the branches differ only in how
        /// they change the counter and the timer. Callers that share one request each run their own
        /// continuation, so one fix can be applied and announced more than once.
        /// </summary>
        private async Task RefreshPosition()
        {
            SetPositionTask();

            try
            {
                await _positionTask
                .ContinueWith(task =>
                {
                    // The exception and cancellation checks come first, because reading Result on
                    // a faulted or cancelled task would throw.
                    if (task.Exception != null || task.IsCanceled)
                    {
                        return;
                    }

                    var locationOption = task.Result;
                    if (locationOption.IsNone)
                    {
                        return;
                    }

                    var location = (Location)locationOption;

                    // first time location aquisition
                    if (_position == null)
                    {
                        SetPositionAndFireEvent(location);
                        return;
                    }

                    // Distance from the last accepted fix in metres, which the thresholds below
                    // compare against.
                    var distance = _position.DistanceTo(location) * 1000; // *1000 => from km to m

                    // big movement
                    if (distance > 500 && _currentLocationType == LocationType.Moving)
                    {
                        // Example: in moving mode a 700 m jump lands here and restarts the count
                        // of short moves.
                        _distanceTrackingCounter = 0;

                        SetPositionAndFireEvent(location);
                        return;
                    }

                    // not-so-big movement while stationary
                    if (distance < 2000 && _currentLocationType == LocationType.Stationary)
                    {
                        // In stationary mode every move under 2000 m is taken here, including a
                        // move of 0 m, so the fix is still refreshed on each five-minute tick.
                        _distanceTrackingCounter = 0;

                        SetPositionAndFireEvent(location);
                        return;
                    }

                    // movement is smaller than 500m while moving (3 times in a row)
                    if (distance < 500 && _currentLocationType == LocationType.Moving && _distanceTrackingCounter < 3)
                    {
                        // The first three consecutive short moves only count up, taking the
                        // counter 0→1→2→3.
                        _distanceTrackingCounter++;
                        SetPositionAndFireEvent(location);
                        return;
                    }

                    // movement is smaller than 500m while moving (4th time) => switch to tracking while stationary
                    if (distance < 500 && _currentLocationType == LocationType.Moving && _distanceTrackingCounter == 3)
                    {
                        // This is the fourth consecutive short move, with the counter already at
                        // 3. After the fix is stored, the timer is replaced by a 300000 ms one,
                        // which StartPositionUpdate maps to stationary mode.
                        _distanceTrackingCounter = 0;

                        SetPositionAndFireEvent(location);

                        // switch to tracking while stationary
                        StopPositionUpdate();
                        StartPositionUpdate(300000); // on 5 minutes
                        return;
                    }

                    // big movement while stationary => switch back to tracking while moving
                    if (distance > 2000 && _currentLocationType == LocationType.Stationary)
                    {
                        _distanceTrackingCounter = 0;

                        SetPositionAndFireEvent(location);

                        // switch back to tracking while moving
                        StopPositionUpdate();
                        // Calling without an argument uses the default of 60000 ms, which switches
                        // back to moving mode.
                        StartPositionUpdate();
                        return;
                    }

                    // Reached only by the edge values the branches above leave out, such as
                    // exactly 500 m while moving or exactly 2000 m while stationary. The fix is
                    // still stored.
                    SetPositionAndFireEvent(location);
                });
            }
            catch (TaskCanceledException)
            {
                // do nothing
            }
        }

        private void SetPositionAndFireEvent(Location position)
        {
            // The fix is stored before the event is raised, so handlers that call GetPositionAsync
            // without a refresh see the new position.
            _position = position;

            PositionChanged?.Invoke(this, new PositionChangedEventArgs(_position));
        }

        private void SetPositionTask()
        {
            lock (_locker)
            {
                // A new request starts only when none exists or the last one has finished. A
                // request that is still running is reused, so concurrent callers wait on the same
                // fix.
                if (_positionTask == null || _positionTask.IsCompleted)
                {

                    // Any check result other than Granted, including NeedsElevation, makes no
                    // request. It yields an immediate None, which leaves the cached position as it
                    // is.
                    _positionTask = _permissionChecker.Check() == PermissionCheckResult.Granted ? 
                        GetLocationInternalAsync() : 
                        Task.FromResult(Option<Location>.None);
                }
            }
        }

        private async Task<Option<Location>> GetLocationInternalAsync()
        {
            try
            {
                // The request uses default accuracy with a 500 ms timeout. Any exception it throws
                // becomes None.
                return await Xamarin.Essentials.Geolocation.GetLocationAsync(
                        new GeolocationRequest(GeolocationAccuracy.Default, TimeSpan.FromMilliseconds(500)), CancellationToken.None);
            }
            catch (System.Exception)
            {
                return Option<Location>.None;
            }
        }
    }
}
