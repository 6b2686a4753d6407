/*
 * Interface for the user session: the current identity, an observable of its changes, and log-in
 * and log-out calls whose Left holds the server's ApiResponse.
 */
using System;
using System.Threading.Tasks;
using LanguageExt;
using NorbeVel.Mobile.Core.Services.Http;

namespace NorbeVel.Mobile.Core.Services.Authentication.UserService
{
    public interface IUserService
    {
        IUserIdentity UserIdentity { get; }

        IObservable<IUserIdentity> UserIdentityChanged { get; }

        Task<Either<ApiResponse, IUserIdentity>> LogInAsync(string username, string password);

        Task<Either<ApiResponse, Unit>> LogOutAsync();
    }
}
