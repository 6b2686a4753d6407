/*
 * Records only whether a logout succeeded, set at construction.
 */
namespace NorbeVel.Mobile.Core.Services.Authentication.Results
{
    public class LogoutResult
    {
        public bool IsSuccess { get; }

        public LogoutResult(bool isSuccess)
        {
            IsSuccess = isSuccess;
        }
    }
}
