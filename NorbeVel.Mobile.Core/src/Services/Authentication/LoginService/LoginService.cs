/*
 * Sends login credentials to the API and turns the reply into either user data or an ApiResponse
 * that describes the failure. LogInAsync maps AuthenticationData onto the request and treats a
 * blank Returnmessage as success. A MobileApiRestClientException is converted by DeserializeError.
 * LogOutAsync makes no request.
 */
using LanguageExt;
using NorbeVel.Mobile.Core.Services.Http;
using Newtonsoft.Json;
using System.Net;
using System.Threading.Tasks;
using NorbeVel.Mobile.Core.Infrastructure.Helpers;

namespace NorbeVel.Mobile.Core.Services.Authentication.LoginService
{
    public class LoginService : ILoginService
    {
        private readonly ApiClient _apiClient;

        public LoginService(ApiClient apiClient)
        {
            _apiClient = apiClient;
        }

        public async Task<Either<ApiResponse, IUserData>> LogInAsync(AuthenticationData authenticationData)
        {
            var loginData = new LoginData
            {
                UserName = authenticationData.UserName,
                Password = authenticationData.Password,
                NetworkAddress = authenticationData.NetworkAddress,
                HostIdentifier = authenticationData.HostIdentifier,
                UserRoleName = authenticationData.UserRoleName,
                Latitude = authenticationData.Latitude,
                Longtitude = authenticationData.Longitude
            };

            try
            {
                var userData = await _apiClient.AuthorizationAsync(loginData);

                // The API can refuse a login inside a normal reply, through Returnmessage. A null,
                // empty or whitespace message means success, and any text means the login was
                // refused.
                if (string.IsNullOrWhiteSpace(userData.Returnmessage))
                {
                    // The whole reply is also flattened by the helper into a string dictionary,
                    // which is handed on as AdditionalProperties.
                    var additionalProperties = ObjectToDictionaryHelper.ToDictionary<string>(userData);

                    return new UserData(
                        userData.Useruid,
                        userData.Sessionuid,
                        userData.Username,
                        userData.Timezonecode,
                        userData.UsertypeLevelnumber,
                        userData.Hastermsagreed,
                        userData.Distancefromgeopointalertinmeters,
                        additionalProperties);
                }

                // A refused login comes back with StatusCode OK and returnVal 0, because the HTTP
                // call itself returned normally.
                return new ApiResponse()
                {
                    returnMessage = userData.Returnmessage,
                    returnVal = 0,
                    returnMessageType = "error",
                    StatusCode = HttpStatusCode.OK
                };

            }
            catch (MobileApiRestClientException exception)
            {
                // Only this exception type becomes a Left result; other exceptions propagate to
                // the caller.
                return DeserializeError(exception);
            }
        }

        public Task<Either<ApiResponse, Unit>> LogOutAsync()
        {
            // No server call is made, so logout always yields Right(Unit).
            return Task.FromResult<Either<ApiResponse, Unit>>(Unit.Default);
        }

        private ApiResponse DeserializeError(MobileApiRestClientException exception)
        {
            // Any exception thrown while parsing the error body or setting the status makes the
            // Try fail, and ToOption turns that failure into None. A body that deserializes to
            // null fails in the same way.
            var deserializationAttempt = new Try<ApiResponse>(() =>
                {
                    var response = JsonConvert.DeserializeObject<ApiResponse>(exception.Response);
                    response.StatusCode = (HttpStatusCode)exception.StatusCode;
                    return response;
                })
                .ToOption();

            // This fallback keeps the HTTP status, empty message fields and returnVal -1.
            return deserializationAttempt.IfNone(new ApiResponse()
            {
                StatusCode = (HttpStatusCode)exception.StatusCode,
                returnMessage = string.Empty,
                returnMessageType = string.Empty,
                returnVal = -1
            });
        }
    }
}
