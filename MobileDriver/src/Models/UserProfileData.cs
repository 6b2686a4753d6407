/*
 * The user profile as read from JSON, with JsonProperty mapping short or differently named keys
 * such as FName, Address_1, EntryDT and SessionUid onto clearer property names. It only holds
 * data; nothing here derives or checks values.
 */
using System;
using Newtonsoft.Json;

namespace MobileDriver.Models
{
    public class UserProfileData
    {
        [JsonProperty("UserID")]
        public int UserID { get; set; }

        [JsonProperty("UserUID")]
        public string UserGuid { get; set; }

        public string UserName { get; set; }

        [JsonProperty("FName")]
        public string FirstName { get; set; }

        [JsonProperty("LName")]
        public string LastName { get; set; }

        [JsonProperty("Address_1")]
        public string Address1 { get; set; }

        [JsonProperty("Address_2")]
        public string Address2 { get; set; }

        public string City { get; set; }

        [JsonProperty("StateProvCode")]
        public string StateProvinceCode { get; set; }

        public string PostalCode { get; set; }

        public string CountryCode { get; set; }

        public string HomePhone { get; set; }

        public string MobilePhone { get; set; }

        [JsonProperty("EmailAddress")]
        public string Email { get; set; }

        [JsonProperty("EntryDT")]
        public DateTime EntryDateTime { get; set; }

        public decimal MaxLoadVolume { get; set; }

        public decimal MaxLoadWeight { get; set; }

        /// <summary>
        /// Kept as a string, so it can be passed to the ToRouteStartTimeValue extension, which
        /// parses it as a time of day.
        /// </summary>
        public string RouteStartTime { get; set; }

        public int AverageDeliveryTimeInSeconds { get; set; }

        public int AverageServiceTimeInSeconds { get; set; }

        public string TimeZoneCode { get; set; }

        [JsonProperty("LanguageCode")]
        public string Language { get; set; }

        public int UserTypeLevelNumber { get; set; }

        [JsonProperty("SessionUid")]
        public string SessionID { get; set; }

        [JsonProperty("ImageUploaded")]
        public bool HasUploadedImage { get; set; }

        public string UserImageUrl { get; set; }

        [JsonProperty("hastermsagreed")]
        public string HasTermsAgreed { get; set; }

        [JsonProperty("usemobileappnotification")]
        public bool UseMobileAppNotification { get; set; }
    }
}
