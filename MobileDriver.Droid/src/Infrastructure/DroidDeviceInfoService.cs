using Android.Provider;
using NorbeVel.Mobile.Core.Services.Contracts;

namespace NorbeVel.Mobile.Droid.Infrastructure
{
    /// <summary>
    /// The device's Android id and the app's versionName from its package.
    /// </summary>
    public class DroidDeviceInfoService : IDeviceInfoService
    {
        public string DeviceId => Settings.Secure.GetString(Android.App.Application.Context.ContentResolver, Settings.Secure.AndroidId);

        public string VersionNumber
        {
            get
            {
                var context = Android.App.Application.Context;
                return context.PackageManager.GetPackageInfo(context.PackageName, 0).VersionName;
            }
        }

#if DEBUG
        public bool IsDev => true;
#else
        public bool IsDev => false;
#endif
    }
}
