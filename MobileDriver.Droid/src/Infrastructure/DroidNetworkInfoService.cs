using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using NorbeVel.Mobile.Core.Services.Contracts;

namespace NorbeVel.Mobile.Droid.Infrastructure
{
    /// <summary>
    /// The first IPv4 address of a network interface that is up, other than loopback; null when
    /// the device is offline.
    /// </summary>
    public class DroidNetworkInfoService : INetworkInfoService
    {
        public string IpAddress => NetworkInterface.GetAllNetworkInterfaces()
            .Where(n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
            .SelectMany(n => n.GetIPProperties().UnicastAddresses)
            .Select(a => a.Address)
            .FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork)?.ToString();
    }
}
