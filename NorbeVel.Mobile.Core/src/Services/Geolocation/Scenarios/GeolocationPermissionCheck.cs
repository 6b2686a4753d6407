/*
 * Decides whether location can be used before a caller goes on, showing a toast when it cannot. It
 * first asks IGeolocationService for the overall state. Only when that state is Ok does it check
 * the permission level, so a permission that still needs elevation is refused even though a fix
 * was obtained.
 */
using NorbeVel.Mobile.Core.Infrastructure.Notifications;
using NorbeVel.Mobile.Core.Resources;
using System.Threading.Tasks;

namespace NorbeVel.Mobile.Core.Services.Geolocation.Scenarios
{
    public class GeolocationPermissionCheck
    {
        private readonly IToastNotificationService _toastNotification;
        private readonly IGeolocationPermissionChecker _geolocationPermissionChecker;
        private readonly IGeolocationService _geolocationService;

        public GeolocationPermissionCheck(IToastNotificationService toastNotification,
            IGeolocationPermissionChecker geolocationPermissionChecker, IGeolocationService geolocationService)
        {
            _toastNotification = toastNotification;
            _geolocationPermissionChecker = geolocationPermissionChecker;
            _geolocationService = geolocationService;
        }

        public async Task<bool> ExecuteAsync()
        {
            var geolocationStatus = await _geolocationService.GetStateAsync();
            switch (geolocationStatus)
            {
                case GeolocationStatus.Disabled:
                    // ShowToastAsync is started but not awaited, so false is returned without
                    // waiting for the toast.
                    _toastNotification.ShowToastAsync(NorbeVelAppsResources.PleaseTurnOnGeoMessage, NotificationType.Warning, 3);
                    return false;
                case GeolocationStatus.NoPermissions:
                    _toastNotification.ShowToastAsync(NorbeVelAppsResources.PleaseGrantAppBackgroundGeolocationPermissions, NotificationType.Warning, 3);
                    return false;
                case GeolocationStatus.Unknown:
                    // An Unknown state reuses the permissions message, but at Error level rather
                    // than Warning.
                    _toastNotification.ShowToastAsync(NorbeVelAppsResources.PleaseGrantAppBackgroundGeolocationPermissions, NotificationType.Error, 3);
                    return false;
                case GeolocationStatus.Ok:
                    var permissionCheck = _geolocationPermissionChecker.Check();
                    // GetStateAsync reports missing permission only for Denied, so NeedsElevation
                    // can still reach this branch. It is refused here with the
                    // background-permission message.
                    if (permissionCheck == PermissionCheckResult.NeedsElevation)
                    {
                        _toastNotification.ShowToastAsync(NorbeVelAppsResources.PleaseGrantAppBackgroundGeolocationPermissions, NotificationType.Warning, 3);
                        return false;
                    }

                    return true;
                // Any status not listed above counts as unusable, and no toast is shown.
                default:
                    return false;
            }
        }
    }
}
