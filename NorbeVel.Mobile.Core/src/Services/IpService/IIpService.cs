using System.Threading.Tasks;

namespace NorbeVel.Mobile.Core.Services.IpService
{
    public interface IIpService
    {
        /// <summary>
        /// The device's address, else its public one, else "0.0.0.0".
        /// </summary>
        Task<string> GetIpAddressAsync();
    }
}
