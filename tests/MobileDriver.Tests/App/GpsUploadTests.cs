/*
 * Checks that MobileRestClient.UpdateGpsLocation posts a position form only when it differs from
 * the last one posted. A RecordingHandler captures every request body and answers each with a bare
 * 200, so each call completes.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using MobileDriver.Services.Http;
using NorbeVel.Mobile.Core.Services.Authentication;
using NorbeVel.Mobile.Core.Services.Authentication.UserService;
using Xunit;

namespace MobileDriver.Tests.App
{
    public class GpsUploadTests
    {
        [Fact]
        public async Task A_position_is_posted_again_only_once_it_has_changed()
        {
            // App.UserService is set by reflection on the static property, with an AnonymousUser
            // and role options naming MobileDriver. The expected bodies end with
            // UserRoleName=MobileDriver.
            typeof(global::MobileDriver.App).GetProperty(nameof(global::MobileDriver.App.UserService))
                .SetValue(null, new UserService(null, null, null, null, new UserServiceOptions("MobileDriver"), new AnonymousUser()));
            // The variable is cleared in finally so later tests in the process do not see it.
            Environment.SetEnvironmentVariable("MOBILEDRIVER_API_URL", "http://127.0.0.1:9/");
            var server = new RecordingHandler();
            var client = new MobileRestClient(new HttpClient(server), new HttpClient());
            try
            {
                await client.UpdateGpsLocation(40.721, -74.14, 5);
                // The repeated 40.721, -74.14 call sends nothing, so only two bodies are recorded.
                // The third call differs in latitude.
                await client.UpdateGpsLocation(40.721, -74.14, 5);
                await client.UpdateGpsLocation(40.75, -74.14, 5);
            }
            finally
            {
                Environment.SetEnvironmentVariable("MOBILEDRIVER_API_URL", null);
            }

            Assert.Equal(new[]
            {
                "Latitude=40.721&Longitude=-74.14&Accuracy=5&UserRoleName=MobileDriver",
                "Latitude=40.75&Longitude=-74.14&Accuracy=5&UserRoleName=MobileDriver"
            }, server.Bodies);
        }

        private class RecordingHandler : HttpMessageHandler
        {
            public List<string> Bodies { get; } = new List<string>();

            protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
            {
                Bodies.Add(await request.Content.ReadAsStringAsync());
                return new HttpResponseMessage(HttpStatusCode.OK);
            }
        }
    }
}
