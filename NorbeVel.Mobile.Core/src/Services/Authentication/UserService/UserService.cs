/*
 * Keeps the current user identity and lets callers log in and out. LogInAsync gathers the IP
 * address, the host identifier and a fresh position, then passes them with the credentials and the
 * configured role to ILoginService. On success it replaces the identity with a LoggedInUser;
 * LogOutAsync replaces it with an AnonymousUser. Each assignment through UserIdentity is published
 * to UserIdentityChanged subscribers, so the identity must change only through that setter.
 */
using System;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using LanguageExt;
using NorbeVel.Mobile.Core.Infrastructure.Extensions;
using NorbeVel.Mobile.Core.Services.Authentication.LoginService;
using NorbeVel.Mobile.Core.Services.Geolocation;
using NorbeVel.Mobile.Core.Services.HostIdentification;
using NorbeVel.Mobile.Core.Services.Http;
using NorbeVel.Mobile.Core.Services.IpService;

namespace NorbeVel.Mobile.Core.Services.Authentication.UserService
{
    public class UserService : IUserService
    {
        private readonly ILoginService _loginService;
        private readonly IHostIdentifierService _hostIdentifierService;
        private readonly IIpService _ipService;
        private readonly IGeolocationService _geolocationService;
        private readonly UserServiceOptions _options;

        private IUserIdentity _userIdentity;
        /// <summary>
        /// A plain Rx Subject does not replay values: subscribers see only identities set after
        /// they subscribe, not the current one.
        /// </summary>
        private Subject<IUserIdentity> _userIdentityChangedSubject = new Subject<IUserIdentity>();

        /// <summary>
        /// With this constructor UserIdentity stays null and nothing is published until the first
        /// successful login or logout.
        /// </summary>
        public UserService(ILoginService loginService, IHostIdentifierService hostIdentifierService, IIpService ipService, IGeolocationService geolocationService, UserServiceOptions options)
        {
            _loginService = loginService;
            _hostIdentifierService = hostIdentifierService;
            _ipService = ipService;
            _geolocationService = geolocationService;
            _options = options;
        }

        public UserService(ILoginService loginService, IHostIdentifierService hostIdentifierService, IIpService ipService, IGeolocationService geolocationService, UserServiceOptions options, IUserIdentity userIdentity)
            : this(loginService, hostIdentifierService, ipService, geolocationService, options)
        {
            // The value goes through the setter, so the initial identity is published, but no
            // subscriber can be attached this early.
            UserIdentity = userIdentity;
        }

        public IUserIdentity UserIdentity
        {
            get => _userIdentity;
            protected set
            {
                _userIdentity = value;
                _userIdentityChangedSubject.OnNext(value);
            }
        }

        public IObservable<IUserIdentity> UserIdentityChanged => _userIdentityChangedSubject.AsObservable();

        public async Task<Either<ApiResponse, IUserIdentity>> LogInAsync(string username, string password)
        {
            var authenticationData = await CreateAuthenticationDataAsync(username, password);
            var logInResult = await _loginService.LogInAsync(authenticationData);
            // Map runs only on the Right branch. A Left ApiResponse passes through untouched, and
            // the current identity is left as it was.
            return logInResult.Map<IUserIdentity>(data =>
            {
                UserIdentity = new LoggedInUser(data);
                return UserIdentity;
            });
        }

        public Task<Either<ApiResponse, Unit>> LogOutAsync()
        {
            // The identity becomes anonymous only when the login service's logout returns Right.
            return _loginService.LogOutAsync().MapAsync(_ =>
            {
                UserIdentity = new AnonymousUser();
                return Unit.Default;
            });
        }

        /// <summary>
        /// The IP lookup and the forced position refresh are awaited one after the other, so login
        /// waits for both before any request is sent.
        /// </summary>
        private async Task<AuthenticationData> CreateAuthenticationDataAsync(string username, string password)
        {
            var ip = await _ipService.GetIpAddressAsync();
            var hostIdentifier = _hostIdentifierService.Identifier;
            // A refresh is forced so the login carries the driver's current position; without a
            // fix it carries none.
            var position = await _geolocationService.GetPositionAsync(refresh: true).UnwrapOrDefaultAsync();

            return new AuthenticationData(
                username,
                password,
                ip,
                hostIdentifier, 
                _options.PreferredUserRole,
                position?.Latitude,
                position?.Longitude);
        }
    }
}
