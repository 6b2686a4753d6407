/*
 * Holds the two base addresses of the mobile web API, one for production and one for staging.
 */
namespace NorbeVel.Mobile.Core.Services.Http
{
    public class ApiPath
    {
        public const string Production = "https://api.example/app/v1/webservices/MobileAPI/";
        public const string Staging = "https://staging.example/app/stg/webservices/MobileAPI/";
    }
}
