/*
 * Saves a signed-in user's identity into the settings and rebuilds it later. SetUserIdentity
 * stores the core fields, the boolean flags read from the identity's additional properties, and a
 * timestamp. GetUserIdentity returns an anonymous user when that timestamp is missing or more than
 * 24 hours old, and otherwise a logged-in user built from the stored fields.
 */
using NorbeVel.Mobile.Core.Services.Authentication;
using MobileDriver.Infrastructure.Helpers;
using System;
using System.Collections.Generic;
using NorbeVel.Mobile.Core.Infrastructure.Extensions;

namespace MobileDriver.Services.Http
{
    public static class SettingsUserIdentityExtensions
    {
        public static void SetUserIdentity(this Settings settings, IUserIdentity userIdentity)
        {
            settings.SessionUid = userIdentity.SessionUid;
            settings.TimezoneCode = userIdentity.Timezonecode;
            settings.UserUid = userIdentity.Useruid;
            settings.UserName = userIdentity.Username;
            settings.MobileUseAppNotification = userIdentity.AdditionalProperties.SafeGet("Usemobileappnotification").ToBool();
            settings.ShouldUpdateProfile = userIdentity.AdditionalProperties.SafeGet("Updateprofilerequested").ToBool();
            settings.IsTermsAgreed = userIdentity.AdditionalProperties.SafeGet("Hastermsagreed").ToBool();
            settings.DistanceForGeoAlert = userIdentity.DistanceForGeoAlert;
            settings.IsPasswordShouldBeUpdated = userIdentity.AdditionalProperties.SafeGet("Requirepasswordupdate").ToBool();
            // Records the save time as month/day/year plus time of day in the invariant culture,
            // so that GetUserIdentity can parse it back with the same culture.
            settings.UidTime = DateTime.Now.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + " " + DateTime.Now.TimeOfDay.ToString();
        }

        public static IUserIdentity GetUserIdentity(this Settings settings)
        {
            DateTime time =DateTime.Now;
            if (!string.IsNullOrEmpty(Settings.Instance.UidTime))
                time = DateTime.Parse(Settings.Instance.UidTime, System.Globalization.CultureInfo.InvariantCulture);
            
                // The session expires 24 hours after the stored time; an empty timestamp also
                // counts as signed out.
                if (string.IsNullOrEmpty(Settings.Instance.UidTime) || time.AddHours(24) < DateTime.Now)
            {
                return new AnonymousUser();
            }
            // Of the stored flags, only the password-update flag is passed back as additional
            // information.
            Dictionary<string, string> additionalInformation = new Dictionary<string, string>()
            {
                { "Requirepasswordupdate", settings.IsPasswordShouldBeUpdated.ToString() }
            };

            return new LoggedInUser(new UserData(settings.UserUid, settings.SessionUid, settings.UserName, settings.TimezoneCode, string.Empty, settings.IsTermsAgreed.ToString(), settings.DistanceForGeoAlert, additionalInformation));
        }
    }
}
