using System;
using System.Net.Http;
using System.Threading.Tasks;
using NorbeVel.Mobile.Core.Infrastructure.Helpers;
using NorbeVel.Mobile.Core.Services.Contracts;
using Newtonsoft.Json;
using Xamarin.Forms;

namespace NorbeVel.Mobile.Core.Services.IpService
{
    public class IpService : IIpService
    {
        private readonly HttpClient _httpClient;

        public IpService(HttpClient httpClient)
        {
            _httpClient = httpClient;
        }

        public async Task<string> GetIpAddressAsync()
        {
            var ipAddress = DependencyService.Get<INetworkInfoService>().IpAddress;
            try
            {
                if (string.IsNullOrWhiteSpace(ipAddress))
                {
                    // Reached only when the platform gives no usable address.
                    var response = await _httpClient.GetAsync("https://api.ipify.org/?format=json");
                    var content = await response.Content.ReadAsStringAsync();
                    var result = JsonConvert.DeserializeObject<IpResult>(content);
                    return result.Ip;    
                }

                return ipAddress;
            }
            catch (Exception)
            {
            }

            // Returned whenever the lookup inside the try throws.
            return "0.0.0.0";
        }
    }

}
