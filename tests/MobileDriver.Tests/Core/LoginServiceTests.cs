/*
 * Checks how LoginService turns a single HTTP answer into an Either: a usable user as Right, or an
 * ApiResponse describing the failure as Left. Each test builds a client through
 * FixedAnswerHandler.Client with a fixed status and body, calls LogInAsync with the shared Data,
 * then inspects the result. The handler also records the request URI and body, so the first test
 * can check what was posted as well as what came back.
 */
using System.Net;
using System.Threading.Tasks;
using NorbeVel.Mobile.Core.Services.Authentication;
using NorbeVel.Mobile.Core.Services.Authentication.LoginService;
using NorbeVel.Mobile.Core.Services.Http;
using Xunit;

namespace MobileDriver.Tests.Core
{
    public class LoginServiceTests
    {
        /// <summary>
        /// All tests share this one login. The first test expects its user name to appear in the
        /// posted JSON under the key UserName.
        /// </summary>
        private static readonly AuthenticationData Data = new AuthenticationData("driver1", "secret", "10.0.0.2", "host", "MobileDriver", 52.1, 21.0);

        [Fact]
        public async Task A_login_without_return_message_yields_the_user_posted_to_the_base_address()
        {
            // The body uses all-lowercase keys. The test expects known keys such as sessionuid to
            // fill typed properties, and an unknown key to land in AdditionalProperties with its
            // first letter upper-cased: "requirepasswordupdate" becomes "Requirepasswordupdate".
            var client = FixedAnswerHandler.Client(HttpStatusCode.OK,
                "{\"useruid\":\"u-1\",\"sessionuid\":\"s-1\",\"username\":\"driver1\",\"hastermsagreed\":\"True\",\"requirepasswordupdate\":\"1\"}",
                out var handler);

            var result = await new LoginService(client).LogInAsync(Data);

            // IfLeft yields the Right value, or null on a Left. An unexpected failure therefore
            // shows up as a NullReferenceException on the next line rather than as an assertion
            // message.
            var user = result.IfLeft(_ => null);
            Assert.Equal("s-1", user.SessionUid);
            Assert.Equal("1", user.AdditionalProperties["Requirepasswordupdate"]);
            Assert.Equal("http://127.0.0.1/MobileAPI/api/Authorization", handler.RequestUri.ToString());
            Assert.Contains("\"UserName\":\"driver1\"", handler.RequestBody);
        }

        [Fact]
        public async Task A_return_message_under_status_200_is_a_failure()
        {
            // A 200 whose body carries only a returnmessage and no user fields is expected to come
            // back as a Left, not as an empty user.
            var client = FixedAnswerHandler.Client(HttpStatusCode.OK, "{\"returnmessage\":\"Wrong password\"}", out _);

            // Left returns null for a Right, so an unexpected success fails here with a
            // NullReferenceException on the next assertion.
            var failure = Left(await new LoginService(client).LogInAsync(Data));

            Assert.Equal("Wrong password", failure.returnMessage);
            Assert.Equal(HttpStatusCode.OK, failure.StatusCode);
            Assert.False(failure.IsSuccess);
        }

        /// <summary>
        /// Both rows answer 401. A JSON error body is expected to be copied into the failure, with
        /// message and returnVal 0. A non-JSON HTML body is expected to give an empty message and
        /// returnVal -1. The key casing here (returnMessage) differs from the 200 case
        /// (returnmessage).
        /// </summary>
        [Theory]
        [InlineData("{\"returnMessage\":\"Session expired\",\"returnVal\":0,\"returnMessageType\":\"error\"}", "Session expired", 0)]
        [InlineData("<html>Bad gateway</html>", "", -1)]
        public async Task An_error_status_turns_its_body_into_the_failure(string body, string message, int returnVal)
        {
            var client = FixedAnswerHandler.Client(HttpStatusCode.Unauthorized, body, out _);

            var failure = Left(await new LoginService(client).LogInAsync(Data));

            Assert.Equal(message, failure.returnMessage);
            Assert.Equal(returnVal, failure.returnVal);
            Assert.Equal(HttpStatusCode.Unauthorized, failure.StatusCode);
        }

        /// <summary>
        /// The Right branch maps to null and the Left branch to the failure itself, mirroring the
        /// IfLeft call in the success test.
        /// </summary>
        private static ApiResponse Left(LanguageExt.Either<ApiResponse, IUserData> result) =>
            result.Match(_ => null, failure => failure);
    }
}
