using System;
using NorbeVel.Mobile.Core.Infrastructure.Notifications;

namespace NorbeVel.Mobile.Core.Services.Contracts
{
    // What the platform head provides, registered with Xamarin.Forms' DependencyService.

    public interface IDeviceInfoService
    {
        string DeviceId { get; }

        /// <summary>
        /// The app's version, such as "1.0.3".
        /// </summary>
        string VersionNumber { get; }

        /// <summary>
        /// True on a development build.
        /// </summary>
        bool IsDev { get; }
    }

    public interface INetworkInfoService
    {
        /// <summary>
        /// The device's own address; null or blank when it has none.
        /// </summary>
        string IpAddress { get; }
    }

    /// <summary>
    /// Starts and stops the platform's background location updates.
    /// </summary>
    public interface ILocationManager
    {
        void StartUpdatingLocation();

        void StopUpdatingLocation();
    }

    /// <summary>
    /// A repeating timer; InitTimer sets it up and StartTimer starts it.
    /// </summary>
    public interface IAdvancedTimer
    {
        bool IsTimerEnabled { get; }

        void InitTimer(int interval, EventHandler elapsed, bool autoReset);

        void StartTimer();

        void StopTimer();
    }

    public interface ISoundService
    {
        void Play(NotificationType soundType);
    }

    public interface IApplicationCloseService
    {
    }

    public interface IImageResizer
    {
        /// <summary>
        /// The image scaled to width by height, as JPEG bytes.
        /// </summary>
        byte[] ResizeImage(byte[] imageData, float width, float height);
    }

    /// <summary>
    /// The answer of the public address lookup, {"ip": "..."}.
    /// </summary>
    public class IpResult
    {
        [Newtonsoft.Json.JsonProperty("ip")]
        public string Ip { get; set; }
    }
}
