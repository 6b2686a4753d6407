using System.Threading.Tasks;
using LanguageExt;
using NorbeVel.Mobile.Core.Services.Http;

namespace NorbeVel.Mobile.Core.Services.Authentication.LoginService
{
    /// <summary>
    /// Left carries the server's refusal, Right the result.
    /// </summary>
    public interface ILoginService
    {
        Task<Either<ApiResponse, IUserData>> LogInAsync(AuthenticationData authenticationData);

        Task<Either<ApiResponse, Unit>> LogOutAsync();
    }
}
