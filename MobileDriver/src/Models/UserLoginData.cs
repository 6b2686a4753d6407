/*
 * The login reply as read from JSON: raw string fields under lowercase keys, plus JsonIgnore
 * properties that turn those strings into bools each time they are read.
 */
using Newtonsoft.Json;

namespace MobileDriver.Models
{
    class UserLoginData
    {
        [JsonProperty("useruid")]
        public string UserUid { get; set; }

        [JsonProperty("sessionuid")]
        public string SessionUid { get; set; }

        [JsonProperty("username")]
        public string Username { get; set; }

        [JsonProperty("timezonecode")]
        public string TimezoneCode { get; set; }

        [JsonProperty("usemobileappnotification")]
        public string UseMobileAppNotificationString { get; set; }

        [JsonIgnore]
        public bool UseMobileAppNotification => UseMobileAppNotificationString == "1";

        [JsonProperty("usertypeLevelnumber")]
        public string UserTypeLevelNumber { get; set; }

        [JsonProperty("distancefromgeopointalertinmeters")]
        public string DistanceForGeoAlert { get; set; }

        [JsonProperty("hastermsagreed")]
        public string TermsAgreed { get; set; }

        [JsonProperty("returnmessage")]
        public string ReturnMessage { get; set; }

        [JsonProperty("returnval")]
        public int ReturnVal { get; set; }

        [JsonProperty("updateprofilerequested")]
        public string UpdateProfileRequested { get; set; }

        [JsonIgnore]
        public bool RequirePasswordUpdate => RequirePasswordUpdateString == "1";

        [JsonProperty("requirepasswordupdate")]
        public string RequirePasswordUpdateString { get; set; }

        [JsonIgnore]
        public bool IsTermsAgreed => TermsAgreed == "True";

        [JsonIgnore]
        public bool ShouldUpdateProfile => UpdateProfileRequested == "1";

        [JsonIgnore]
        public bool IsLoginSuccessful => string.IsNullOrEmpty(ReturnMessage?.ToLower());
    }
}
