/*
 * Exposes a single shared set of user and session values backed by Xamarin.Essentials Preferences,
 * so every read and write goes straight to persistent platform storage with no caching. String
 * entries read as empty when never stored, and flags read as false. ClearSettings wipes only the
 * session and identity strings.
 */
using Xamarin.Essentials;

namespace MobileDriver.Infrastructure.Helpers
{
    public class Settings
    {
        private readonly string SettingsDefault = string.Empty;
        /// <summary>
        /// An empty-string default means that reading a key that was never written returns "" and
        /// not null.
        /// </summary>
        private readonly string UserUidDefault = string.Empty;
        private readonly string UidTimeDefault = string.Empty;
        private readonly string SessionUidDefault = string.Empty;
        private readonly string UserNameDefault = string.Empty;
        private readonly string TimezoneCodeDefault = string.Empty;
        private readonly string DistanceForGeoAlertDefault = string.Empty;

        /// <summary>
        /// A private constructor means Instance is the only way to obtain Settings.
        /// </summary>
        private Settings()
        {
        }
        public string UserUid
        {
            get => Preferences.Get("mb_userUid_key", UserUidDefault);
            set => Preferences.Set("mb_userUid_key", value);
        }

        public string UidTime
        {
            get => Preferences.Get("mb_uidTime_key", UidTimeDefault);
            set => Preferences.Set("mb_uidTime_key", value);
        }

        public string SessionUid
        {
            get => Preferences.Get("mb_sessionUid_key", SessionUidDefault);
            set => Preferences.Set("mb_sessionUid_key", value);
        }

        public string UserName
        {
            get => Preferences.Get("mb_userName_key", UserNameDefault);
            set => Preferences.Set("mb_userName_key", value);
        }

        public string TimezoneCode
        {
            get => Preferences.Get("mb_timezoneCode_key", TimezoneCodeDefault);
            set => Preferences.Set("mb_timezoneCode_key", value);
        }

        /// <summary>
        /// The bool flags default to false until they are explicitly set.
        /// </summary>
        public bool MobileUseAppNotification
        {
            get => Preferences.Get("MobileUseAppNotification", false);
            set => Preferences.Set("MobileUseAppNotification", value);
        }

        public bool ShouldUpdateProfile
        {
            get => Preferences.Get("ShouldUpdateProfile", false);
            set => Preferences.Set("ShouldUpdateProfile", value);
        }

        public bool IsTermsAgreed
        {
            get => Preferences.Get("IsTermsAgreed", false);
            set => Preferences.Set("IsTermsAgreed", value);
        }

        public bool IsNotUpdatedApp
        {
            get => Preferences.Get("IsNotUpdatedApp", false);
            set => Preferences.Set("IsNotUpdatedApp", value);
        }

        /// <summary>
        /// This value is kept as a string, so callers must parse it before using it as a number.
        /// </summary>
        public string DistanceForGeoAlert
        {
            get => Preferences.Get("DistanceForGeoAlert", DistanceForGeoAlertDefault);
            set => Preferences.Set("DistanceForGeoAlert", value);
        }

        public bool IsPasswordShouldBeUpdated
        {
            get => Preferences.Get("IsPasswordShouldBeUpdated", false);
            set => Preferences.Set("IsPasswordShouldBeUpdated", value);
        }

        /// <summary>
        /// Only the six string settings are nulled, so bool flags such as IsTermsAgreed or
        /// ShouldUpdateProfile keep their stored values across a clear.
        /// </summary>
        public void ClearSettings()
        {
            UserUid = null;
            UidTime = null;
            SessionUid = null;
            UserName = null;
            TimezoneCode = null;
            DistanceForGeoAlert = null;
        }

        /// <summary>
        /// Created once on type initialization, and since the class has no fields of its own state
        /// beyond defaults, all callers share the same Preferences keys.
        /// </summary>
        public static Settings Instance { get; } = new Settings();
    }
}
