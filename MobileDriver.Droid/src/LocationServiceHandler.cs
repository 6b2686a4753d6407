/*
 * Keeps a background location service running or stopped in step with a wanted on/off flag and the
 * owning activity's lifecycle. The "StartLocationService" and "StopLocationService"
 * messaging-center messages set the flag. Each flag change, lifecycle notice and binder change
 * goes through ManageServiceState, which starts or stops the service only while the activity is
 * resumed. Init builds an explicit intent for the service once, in the constructor.
 * StartGeolocationService binds through that intent, and Dispose drops the subscriptions and
 * unbinds.
 */
using System;
using Android.Arch.Lifecycle;
using Android.Content;
using Android.Content.PM;
using Xamarin.Forms;

namespace MobileDriver.Droid
{
    public class LocationServiceHandler : IDisposable
    {
        /// <summary>
        /// Supplies the lifecycle state that gates every start and stop, and the context used to
        /// bind, start and stop the service.
        /// </summary>
        protected readonly MainActivity _activity;
        private MobileDriver.Droid.Services.BackgroundLocationService.LocationServiceConnection _serviceConnection;
        /// <summary>
        /// Wanted state: false until EnableService or a start message sets it, and cleared again by
        /// a stop message.
        /// </summary>
        private bool _shouldServiceWork;

        /// <summary>
        /// Built in Init from the resolved component, and left null when the package manager finds
        /// no matching service.
        /// </summary>
        private Intent _locationServiceIntent;

        public Services.BackgroundLocationService.LocationServiceBinder Binder { get; private set; }
        /// <summary>
        /// Tracks only SetBinder and RemoveBinder calls; IsServiceStarted likewise tracks this
        /// handler's own start and stop requests, not the service's real state.
        /// </summary>
        public bool IsBound { get; private set; }
        public bool IsServiceStarted { get; private set; }

        public LocationServiceHandler(MainActivity activity)
        {
            _activity = activity;
            Init();
        }

        private void Init()
        {
            // The intent names DroidLocationManager, and the first resolved service gives the
            // package and class for an explicit component.
            var intent = new Intent(_activity, typeof(MobileDriver.Droid.Services.DroidLocationManager));
            var packageManager = _activity.PackageManager;
            var services = packageManager.QueryIntentServices(intent, 0);

            if(services.Count > 0)
            {
                var serviceInfo = services[0];
                var packageName = serviceInfo.ServiceInfo.PackageName;
                var name = serviceInfo.ServiceInfo.Name; // Resolved Name is the fully qualified one

                var component = new ComponentName(packageName, name);
                _locationServiceIntent = new Intent(intent);
                _locationServiceIntent.SetComponent(component);
            }

            var messagingCenter = MessagingCenter.Instance;

            // The handler subscribes as itself, so Dispose can remove both subscriptions by the
            // same subscriber key.
            messagingCenter.Subscribe<object>(this, "StartLocationService", o => EnableService());
            messagingCenter.Subscribe<object>(this, "StopLocationService", o => DisableService());
        }

        public void OnLifecycleStateChange()
        {
            ManageServiceState();
        }

        public void EnableService()
        {
            _shouldServiceWork = true;
            ManageServiceState();
        }

        private void DisableService()
        {
            _shouldServiceWork = false;
            ManageServiceState();
        }

        /// <summary>
        /// Flag true, activity Resumed and not started leads to a start; flag false, Resumed, bound
        /// and started leads to a stop. In any other state nothing changes until a later lifecycle,
        /// flag or binder call runs this again.
        /// </summary>
        private void ManageServiceState()
        {
            if(_activity.Lifecycle.CurrentState == Lifecycle.State.Resumed
               && _shouldServiceWork
               && !IsServiceStarted)
            {
                StartService();
            }

            if(_activity.Lifecycle.CurrentState == Lifecycle.State.Resumed // app is visible, resumed
               && !_shouldServiceWork                                      // preferences for the service are disabled
               && IsBound                                                  // service is bound to app
               && IsServiceStarted)
            {
                // The bound check is needed because StopService reaches the service through
                // Binder.
                StopService();
            }
        }

        public void StartGeolocationService()
        {
            // Repeated calls bind through the same connection, so the one unbind in Dispose releases
            // them all.
            _serviceConnection ??= new MobileDriver.Droid.Services.BackgroundLocationService.LocationServiceConnection(_activity);

            _activity.BindService(_locationServiceIntent, _serviceConnection, Bind.AutoCreate);
        }

        public void Dispose()
        {
            MessagingCenter.Unsubscribe<object>(this, "StartLocationService");
            MessagingCenter.Unsubscribe<object>(this, "StopLocationService");

            // Unbinds only once a binder has been received through SetBinder.
            if(IsBound)
            {
                _activity.UnbindService(_serviceConnection);
            }
        }

        /// <summary>
        /// Records the binder and rechecks, since a stop that is waiting on IsBound can run only
        /// after this.
        /// </summary>
        public void SetBinder(Services.BackgroundLocationService.LocationServiceBinder binder)
        {
            Binder = binder;
            IsBound = true;

            ManageServiceState();
        }

        /// <summary>
        /// While unbound, the stop branch cannot run, so a pending stop waits for the next
        /// SetBinder.
        /// </summary>
        public void RemoveBinder()
        {
            Binder = null;
            IsBound = false;

            ManageServiceState();
        }

        private void StopService()
        {
            // Stops the service both through the activity and through the bound service instance,
            // then clears the flag so a later enable starts it again.
            _activity.StopService(_locationServiceIntent);
            Binder.GetService().StopService(_locationServiceIntent);
            IsServiceStarted = false;
        }

        private void StartService()
        {
            // Marked started as soon as the request is sent, without waiting for the service to
            // come up.
            _activity.StartService(_locationServiceIntent);
            IsServiceStarted = true;
        }
    }
}
