/*
 * Reports how far location permission reaches, reading from the application context so no activity
 * is needed; the check only reads permissions and never asks for them.
 */
using Android;
using Android.Content.PM;
using Android.OS;
using Android.Support.V4.Content;
using NorbeVel.Mobile.Core.Services.Geolocation;

namespace NorbeVel.Mobile.Droid.Infrastructure
{
    /// <summary>
    /// Denied without fine location; from Android 10 on, fine location without background location
    /// needs elevation.
    /// </summary>
    public class GeolocationPermissionChecker : IGeolocationPermissionChecker
    {
        public PermissionCheckResult Check()
        {
            var context = Android.App.Application.Context;
            if(ContextCompat.CheckSelfPermission(context, Manifest.Permission.AccessFineLocation) != Permission.Granted)
                return PermissionCheckResult.Denied;

            // BuildVersionCodes.Q is Android 10; before it, background location was not a separate
            // permission, so fine location alone gives Granted there.
            if(Build.VERSION.SdkInt >= BuildVersionCodes.Q
               && ContextCompat.CheckSelfPermission(context, Manifest.Permission.AccessBackgroundLocation) != Permission.Granted)
                return PermissionCheckResult.NeedsElevation;

            return PermissionCheckResult.Granted;
        }
    }
}
