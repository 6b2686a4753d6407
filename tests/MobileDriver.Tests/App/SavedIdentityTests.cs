/*
 * Checks how long Settings keeps a saved login. The identity is readable right after
 * SetUserIdentity, stops counting as logged in once UidTime is over 24 hours old, and ends at
 * ClearSettings.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using MobileDriver.Infrastructure.Helpers;
using MobileDriver.Services.Http;
using NorbeVel.Mobile.Core.Services.Authentication;
using Xunit;

namespace MobileDriver.Tests.App
{
    public class SavedIdentityTests
    {
        public SavedIdentityTests() => TestPhone.Start();

        [Fact]
        public void A_saved_identity_lasts_24_hours_and_ends_at_log_out()
        {
            var settings = Settings.Instance;
            settings.SetUserIdentity(new LoggedInUser(new UserData("u1", "session-1", "driver1", "EST", "", "True", "500",
                new Dictionary<string, string> { { "Hastermsagreed", "True" } })));
            Assert.Equal("session-1", settings.GetUserIdentity().SessionUid);

            // UidTime is written as local time in the invariant MM/dd/yyyy HH:mm:ss form. 23.9
            // hours ago is inside the limit and 24.1 hours is outside it.
            settings.UidTime = DateTime.Now.AddHours(-23.9).ToString("MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture);
            Assert.True(settings.GetUserIdentity().IsLoggedIn);

            settings.UidTime = DateTime.Now.AddHours(-24.1).ToString("MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture);
            Assert.False(settings.GetUserIdentity().IsLoggedIn);

            // The timestamp is fresh first, so only ClearSettings can end the login.
            settings.UidTime = DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture);
            settings.ClearSettings();
            Assert.False(settings.GetUserIdentity().IsLoggedIn);
        }
    }
}
