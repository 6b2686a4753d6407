/*
 * Reports a login outcome either as success with user data or as a failure with a reason and HTTP
 * status. The private constructor leaves the two factories as the only way to build one.
 */
using System.Net;

namespace NorbeVel.Mobile.Core.Services.Authentication.Results
{
    public class LoginResult
    {
        public IUserData Data { get; }
        public bool IsSuccess { get; }
        public string FailureReason { get; }
        public HttpStatusCode StatusCode { get; }

        private LoginResult(IUserData data, bool isSuccess, string failureReason, HttpStatusCode statusCode)
        {
            Data = data;
            IsSuccess = isSuccess;
            FailureReason = failureReason;
            StatusCode = statusCode;
        }

        public static LoginResult Success(IUserData data)
        {
            return new LoginResult(data, true, string.Empty, HttpStatusCode.OK);
        }

        public static LoginResult Failure(string reason, HttpStatusCode statusCode)
        {
            // A failure still carries a non-null Data, an AnonymousUser, whose properties throw
            // when they are read.
            return new LoginResult(new AnonymousUser(), false, reason, statusCode);
        }
    }
}
