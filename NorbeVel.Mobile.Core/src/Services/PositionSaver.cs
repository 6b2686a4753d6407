/*
 * Starts and stops location tracking to follow the user's login state, and passes each new
 * position to a save callback supplied through PositionSaverOptions. The constructor applies the
 * current identity at once and then subscribes to identity changes, so every later change runs the
 * same handler. Logging in starts the geolocation service and the platform location manager and
 * attaches SavePosition to PositionChanged. Logging out reverses all three.
 * IsGeolocationServiceStarted mirrors the last state applied.
 */
using System;
using System.Threading.Tasks;
using NorbeVel.Mobile.Core.Services.Contracts;
using NorbeVel.Mobile.Core.Services.Geolocation;
using Xamarin.Essentials;
using Xamarin.Forms;
using PositionChangedEventArgs = NorbeVel.Mobile.Core.Services.Geolocation.PositionChangedEventArgs;

namespace NorbeVel.Mobile.Core.Services
{
    public class PositionSaverOptions
    {
        /// <summary>
        /// Receives every updated position and decides how it is stored.
        /// </summary>
        public Func<Location, Task> SavePositionFunc { get; }

        public PositionSaverOptions(
            Func<Location, Task> savePositionFunc)
        {
            SavePositionFunc = savePositionFunc;
        }
    }

    public class PositionSaver:IDisposable
    {
        private readonly Authentication.UserService.IUserService _userService;
        private readonly IGeolocationService _geolocationService;
        private readonly PositionSaverOptions _options;
        private IDisposable _identityChangedSubscription;
        public bool IsGeolocationServiceStarted { get; protected set; }
        public PositionSaver(
            Authentication.UserService.IUserService userService,
            IGeolocationService geolocationService,
            PositionSaverOptions options)
        {
            _userService = userService;
            _geolocationService = geolocationService;
            _options = options;

            // Applies the state already in place before subscribing, so an already logged-in user
            // is tracked without waiting for a change event.
            HandleIdentityChange(_userService.UserIdentity);
            _identityChangedSubscription =
                _userService
                    .UserIdentityChanged
                    .Subscribe(HandleIdentityChange);
        }

        private void HandleIdentityChange(
            Authentication.IUserIdentity userIdentity)
        {
            if (userIdentity.IsLoggedIn)
            {
                _geolocationService.StartPositionUpdate(60000);
                
                DependencyService
                    .Get<ILocationManager>()
                    .StartUpdatingLocation();

                IsGeolocationServiceStarted = true;
                
                // Removed first, so repeated logged-in events without a log-out in between
                // attach it only once.
                _geolocationService.PositionChanged -= SavePosition;
                _geolocationService.PositionChanged += SavePosition;
            }
            else
            {
                // Stopping updates and detaching the handler together ensures that no position
                // arriving after log-out reaches the save callback.
                _geolocationService.StopPositionUpdate();
                
                _geolocationService.PositionChanged -= SavePosition;
                
                DependencyService
                    .Get<ILocationManager>()
                    .StopUpdatingLocation();

                IsGeolocationServiceStarted = false;
            }
        }

        /// <summary>
        /// The event handler has to return void, so the save callback's task is awaited here
        /// instead of by the event's raiser.
        /// </summary>
        private async void SavePosition(object sender, PositionChangedEventArgs args)
        {
            await _options.SavePositionFunc(args.UpdatedPosition);
        }

        /// <summary>
        /// Only the identity subscription ends here, and tracking and the handler stay as the last
        /// identity event left them.
        /// </summary>
        public void Dispose()
        {
            _identityChangedSubscription?.Dispose();
        }
    }
}
