/*
 * Builds the host identifier that is sent with logins, once, at construction. It joins the device
 * id, a platform tag and the app version with spaces removed. For example, device id abc on
 * Android with version "1.2 3" gives abc-And-NorbeVelDriver1.23.
 */
using NorbeVel.Mobile.Core.Services.Contracts;

using Xamarin.Forms;

namespace NorbeVel.Mobile.Core.Services.HostIdentification
{
    public class HostIdentifierService : IHostIdentifierService
    {
        private readonly string _identifier;

        public HostIdentifierService()
        {
            var deviceInfo = DependencyService.Get<IDeviceInfoService>();

            var deviceId = deviceInfo.DeviceId;
            var appVersion = deviceInfo.VersionNumber;
            // Every platform other than Android is tagged iOS, not only iOS itself.
            string origin = Device.RuntimePlatform == "Android" ? "And" : "iOS";

            _identifier = $"{deviceId}-{origin}-NorbeVelDriver{appVersion.Replace(" ", "")}";
        }
        public string Identifier => _identifier;
    }
}
