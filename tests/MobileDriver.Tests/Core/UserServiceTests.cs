/*
 * Checks that UserService changes and publishes its identity only when the login call succeeds. A
 * single ScriptedLogin object serves as the login service, the host identifier and the IP source.
 * The test sets its Answer before each call and reads back what was sent. Every identity published
 * on UserIdentityChanged is collected, so the list's size counts the changes.
 */
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;
using LanguageExt;
using NorbeVel.Mobile.Core.Services.Authentication;
using NorbeVel.Mobile.Core.Services.Authentication.LoginService;
using NorbeVel.Mobile.Core.Services.Authentication.UserService;
using NorbeVel.Mobile.Core.Services.Geolocation;
using NorbeVel.Mobile.Core.Services.HostIdentification;
using NorbeVel.Mobile.Core.Services.Http;
using NorbeVel.Mobile.Core.Services.IpService;
using System;
using Xunit;

namespace MobileDriver.Tests.Core
{
    public class UserServiceTests
    {
        [Fact]
        public async Task Only_a_successful_login_changes_the_identity()
        {
            var login = new ScriptedLogin();
            // The same scripted object fills three constructor parameters. After the failed login
            // the test expects the starting identity still to report not logged in.
            var service = new UserService(login, login, login, new GeolocationServiceStub(), new UserServiceOptions("MobileDriver"), new AnonymousUser());
            var published = new List<IUserIdentity>();
            service.UserIdentityChanged.Subscribe(published.Add);

            // The ApiResponse converts implicitly to the Left of the Either. A 200 carrying a
            // return message is the same failure shape LoginServiceTests checks.
            login.Answer = new ApiResponse { returnMessage = "Wrong password", StatusCode = HttpStatusCode.OK };
            var failed = await service.LogInAsync("driver1", "bad");

            Assert.True(failed.IsLeft);
            Assert.False(service.UserIdentity.IsLoggedIn);
            Assert.Empty(published);

            // The UserData converts implicitly to the Right, so this call succeeds.
            login.Answer = new UserData("u-1", "s-1", "driver1", "UTC", "1", "True", "100", new Dictionary<string, string>());
            await service.LogInAsync("driver1", "good");

            Assert.True(service.UserIdentity.IsLoggedIn);
            Assert.Equal("s-1", service.UserIdentity.SessionUid);
            // Only one change is published in total, which shows the failed login published
            // nothing.
            Assert.Single(published);
            // The service is expected to put the address from GetIpAddressAsync into the login
            // data's NetworkAddress.
            Assert.Equal("10.0.0.2", login.Sent.NetworkAddress);
        }

        /// <summary>
        /// Implements all three interfaces so one instance scripts the login answer, the host
        /// identifier and the IP address, and records the last AuthenticationData it received.
        /// </summary>
        private class ScriptedLogin : ILoginService, IHostIdentifierService, IIpService
        {
            public Either<ApiResponse, IUserData> Answer { get; set; }

            public AuthenticationData Sent { get; private set; }

            public string Identifier => "device-And-NorbeVelDriver1.0";

            public Task<string> GetIpAddressAsync() => Task.FromResult("10.0.0.2");

            public Task<Either<ApiResponse, IUserData>> LogInAsync(AuthenticationData authenticationData)
            {
                Sent = authenticationData;
                return Task.FromResult(Answer);
            }

            /// <summary>
            /// Logging out always succeeds with Unit.
            /// </summary>
            public Task<Either<ApiResponse, Unit>> LogOutAsync() => Task.FromResult<Either<ApiResponse, Unit>>(Unit.Default);
        }
    }
}
