/*
 * Holds one login's user name, password, network address, host identifier, role and optional
 * position, all set by a single constructor that stores each value as given.
 */
namespace NorbeVel.Mobile.Core.Services.Authentication
{
    /// <summary>
    /// Login payload; the latitude and longitude stay null when no position is known.
    /// </summary>
    public class AuthenticationData
    {
        public string UserName { get; set; }

        public string Password { get; set; }

        public string NetworkAddress { get; set; }

        public string HostIdentifier { get; set; }

        public string UserRoleName { get; set; }

        public double? Latitude { get; set; }

        public double? Longitude { get; set; }

        /// <summary>
        /// No argument is checked or trimmed, so null or blank strings are stored unchanged.
        /// </summary>
        public AuthenticationData(string userName, string password, string networkAddress, string hostIdentifier, string userRoleName, double? latitude, double? longitude)
        {
            UserName = userName;
            Password = password;
            NetworkAddress = networkAddress;
            HostIdentifier = hostIdentifier;
            UserRoleName = userRoleName;
            Latitude = latitude;
            Longitude = longitude;
        }
    }
}
