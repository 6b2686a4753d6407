namespace NorbeVel.Mobile.Core.Services.Http
{
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.14.1.0 (Newtonsoft.Json v11.0.0.0)")]
    public class PostapiGetOrderDetailDto
    {
        [Newtonsoft.Json.JsonProperty("OrderId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? OrderId { get; set; }

        [Newtonsoft.Json.JsonProperty("PreviousOrderId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? PreviousOrderId { get; set; }

        [Newtonsoft.Json.JsonProperty("NextOrderId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? NextOrderId { get; set; }

        [Newtonsoft.Json.JsonProperty("OrderCode", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string OrderCode { get; set; }

        [Newtonsoft.Json.JsonProperty("OrderUIC", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string OrderUIC { get; set; }

        [Newtonsoft.Json.JsonProperty("OrderModifier", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string OrderModifier { get; set; }

        [Newtonsoft.Json.JsonProperty("OrderTypeName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string OrderTypeName { get; set; }

        [Newtonsoft.Json.JsonProperty("ReferenceCode", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ReferenceCode { get; set; }

        [Newtonsoft.Json.JsonProperty("DestinationFirstName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string DestinationFirstName { get; set; }

        [Newtonsoft.Json.JsonProperty("DestinationLastName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string DestinationLastName { get; set; }

        [Newtonsoft.Json.JsonProperty("DestinationCompany", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string DestinationCompany { get; set; }

        [Newtonsoft.Json.JsonProperty("DestinationAddress1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string DestinationAddress1 { get; set; }

        [Newtonsoft.Json.JsonProperty("DestinationAddress2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string DestinationAddress2 { get; set; }

        [Newtonsoft.Json.JsonProperty("DestinationCity", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string DestinationCity { get; set; }

        [Newtonsoft.Json.JsonProperty("DestinationStateProvCode", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string DestinationStateProvCode { get; set; }

        [Newtonsoft.Json.JsonProperty("DestinationPostalCode", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string DestinationPostalCode { get; set; }

        [Newtonsoft.Json.JsonProperty("DestinationCountryCode", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string DestinationCountryCode { get; set; }

        [Newtonsoft.Json.JsonProperty("DestinationMobilePhone", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string DestinationMobilePhone { get; set; }

        [Newtonsoft.Json.JsonProperty("DestinationHomePhone", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string DestinationHomePhone { get; set; }

        [Newtonsoft.Json.JsonProperty("DestinationWorkPhone", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string DestinationWorkPhone { get; set; }

        [Newtonsoft.Json.JsonProperty("DestinationLongitude", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? DestinationLongitude { get; set; }

        [Newtonsoft.Json.JsonProperty("DestinationLatitude", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? DestinationLatitude { get; set; }

        [Newtonsoft.Json.JsonProperty("HasApproxDestinationPoint", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? HasApproxDestinationPoint { get; set; }

        [Newtonsoft.Json.JsonProperty("IsBusinessDestinationAddress", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? IsBusinessDestinationAddress { get; set; }

        [Newtonsoft.Json.JsonProperty("SourceAddressType", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string SourceAddressType { get; set; }

        [Newtonsoft.Json.JsonProperty("SourceFirstName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string SourceFirstName { get; set; }

        [Newtonsoft.Json.JsonProperty("SourceLastName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string SourceLastName { get; set; }

        [Newtonsoft.Json.JsonProperty("SourceCompany", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string SourceCompany { get; set; }

        [Newtonsoft.Json.JsonProperty("SourceAddress1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string SourceAddress1 { get; set; }

        [Newtonsoft.Json.JsonProperty("SourceAddress2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string SourceAddress2 { get; set; }

        [Newtonsoft.Json.JsonProperty("SourceCity", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string SourceCity { get; set; }

        [Newtonsoft.Json.JsonProperty("SourceStateProvCode", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string SourceStateProvCode { get; set; }

        [Newtonsoft.Json.JsonProperty("SourcePostalCode", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string SourcePostalCode { get; set; }

        [Newtonsoft.Json.JsonProperty("SourceCountryCode", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string SourceCountryCode { get; set; }

        [Newtonsoft.Json.JsonProperty("SourcePhone", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string SourcePhone { get; set; }

        [Newtonsoft.Json.JsonProperty("SourceLongitude", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? SourceLongitude { get; set; }

        [Newtonsoft.Json.JsonProperty("SourceLatitude", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? SourceLatitude { get; set; }

        [Newtonsoft.Json.JsonProperty("HasApproxSourcePoint", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? HasApproxSourcePoint { get; set; }

        [Newtonsoft.Json.JsonProperty("HasDeliveryAlert", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? HasDeliveryAlert { get; set; }

        [Newtonsoft.Json.JsonProperty("TotalWeightMeasurementSystemName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string TotalWeightMeasurementSystemName { get; set; }

        [Newtonsoft.Json.JsonProperty("LanguageCode", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string LanguageCode { get; set; }

        [Newtonsoft.Json.JsonProperty("TotalItems", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? TotalItems { get; set; }

        [Newtonsoft.Json.JsonProperty("TotalPackages", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? TotalPackages { get; set; }

        [Newtonsoft.Json.JsonProperty("TimezoneCode", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string TimezoneCode { get; set; }

        [Newtonsoft.Json.JsonProperty("DeliveryDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string DeliveryDate { get; set; }

        [Newtonsoft.Json.JsonProperty("DeliveryStartTime", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string DeliveryStartTime { get; set; }

        [Newtonsoft.Json.JsonProperty("DeliveryEndTime", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string DeliveryEndTime { get; set; }

        [Newtonsoft.Json.JsonProperty("DelayedDeliveryStartTime", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string DelayedDeliveryStartTime { get; set; }

        [Newtonsoft.Json.JsonProperty("DelayedDeliveryEndTime", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string DelayedDeliveryEndTime { get; set; }

        [Newtonsoft.Json.JsonProperty("UseSurvey", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? UseSurvey { get; set; }

        [Newtonsoft.Json.JsonProperty("IsExchange", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? IsExchange { get; set; }

        [Newtonsoft.Json.JsonProperty("IsMerge", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? IsMerge { get; set; }

        [Newtonsoft.Json.JsonProperty("IsReturn", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? IsReturn { get; set; }

        [Newtonsoft.Json.JsonProperty("IsExchangeReturn", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? IsExchangeReturn { get; set; }

        [Newtonsoft.Json.JsonProperty("IsProofOfDeliveryRequired", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? IsProofOfDeliveryRequired { get; set; }

        [Newtonsoft.Json.JsonProperty("IsTimeStop", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? IsTimeStop { get; set; }

        [Newtonsoft.Json.JsonProperty("ServiceType", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ServiceType { get; set; }

        [Newtonsoft.Json.JsonProperty("StopNumber", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? StopNumber { get; set; }

        [Newtonsoft.Json.JsonProperty("SignerName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string SignerName { get; set; }

        [Newtonsoft.Json.JsonProperty("IsCheckedOut", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? IsCheckedOut { get; set; }

        [Newtonsoft.Json.JsonProperty("IsLoaded", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? IsLoaded { get; set; }

        [Newtonsoft.Json.JsonProperty("IsOutForDelivery", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? IsOutForDelivery { get; set; }

        [Newtonsoft.Json.JsonProperty("IsArrivalCalled", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? IsArrivalCalled { get; set; }

        [Newtonsoft.Json.JsonProperty("IsArrivalCallBypassed", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? IsArrivalCallBypassed { get; set; }

        [Newtonsoft.Json.JsonProperty("Disclaimer", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Disclaimer { get; set; }

        [Newtonsoft.Json.JsonProperty("IsDisclaimerAgreed", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? IsDisclaimerAgreed { get; set; }

        [Newtonsoft.Json.JsonProperty("IsDisclaimerRefused", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? IsDisclaimerRefused { get; set; }

        [Newtonsoft.Json.JsonProperty("IsDeliveryArrived", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? IsDeliveryArrived { get; set; }

        [Newtonsoft.Json.JsonProperty("IsOrderIncomplete", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? IsOrderIncomplete { get; set; }

        [Newtonsoft.Json.JsonProperty("IsOrderDamaged", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? IsOrderDamaged { get; set; }

        [Newtonsoft.Json.JsonProperty("IsSignatureEntered", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? IsSignatureEntered { get; set; }

        [Newtonsoft.Json.JsonProperty("IsSurveyCompleted", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? IsSurveyCompleted { get; set; }

        [Newtonsoft.Json.JsonProperty("IsProofOfDeliverySubmitted", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? IsProofOfDeliverySubmitted { get; set; }

        [Newtonsoft.Json.JsonProperty("IsFailedOrder", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? IsFailedOrder { get; set; }

        [Newtonsoft.Json.JsonProperty("IsReturnCollected", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? IsReturnCollected { get; set; }

        [Newtonsoft.Json.JsonProperty("IsReturnedToStore", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? IsReturnedToStore { get; set; }

        [Newtonsoft.Json.JsonProperty("IsReturnedToWarehouse", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? IsReturnedToWarehouse { get; set; }

        [Newtonsoft.Json.JsonProperty("IsReturnToVendorCompleted", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? IsReturnToVendorCompleted { get; set; }

        [Newtonsoft.Json.JsonProperty("IsRated", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? IsRated { get; set; }

        [Newtonsoft.Json.JsonProperty("IsCancelled", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? IsCancelled { get; set; }

        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public static PostapiGetOrderDetailDto FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<PostapiGetOrderDetailDto>(data);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.14.1.0 (Newtonsoft.Json v11.0.0.0)")]
    public class PostapiGetUserProfileDto
    {
        [Newtonsoft.Json.JsonProperty("UserID", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? UserID { get; set; }

        [Newtonsoft.Json.JsonProperty("UserUID", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object UserUID { get; set; }

        [Newtonsoft.Json.JsonProperty("UserName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object UserName { get; set; }

        [Newtonsoft.Json.JsonProperty("FName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object FName { get; set; }

        [Newtonsoft.Json.JsonProperty("LName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object LName { get; set; }

        [Newtonsoft.Json.JsonProperty("Address_1", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object Address_1 { get; set; }

        [Newtonsoft.Json.JsonProperty("Address_2", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object Address_2 { get; set; }

        [Newtonsoft.Json.JsonProperty("City", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object City { get; set; }

        [Newtonsoft.Json.JsonProperty("StateProvCode", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object StateProvCode { get; set; }

        [Newtonsoft.Json.JsonProperty("PostalCode", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object PostalCode { get; set; }

        [Newtonsoft.Json.JsonProperty("CountryCode", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object CountryCode { get; set; }

        [Newtonsoft.Json.JsonProperty("HomePhone", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object HomePhone { get; set; }

        [Newtonsoft.Json.JsonProperty("MobilePhone", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object MobilePhone { get; set; }

        [Newtonsoft.Json.JsonProperty("EmailAddress", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object EmailAddress { get; set; }

        [Newtonsoft.Json.JsonProperty("LanguageCode", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object LanguageCode { get; set; }

        [Newtonsoft.Json.JsonProperty("EntryDT", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object EntryDT { get; set; }

        [Newtonsoft.Json.JsonProperty("MaxLoadVolume", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double? MaxLoadVolume { get; set; }

        [Newtonsoft.Json.JsonProperty("MaxLoadWeight", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? MaxLoadWeight { get; set; }

        [Newtonsoft.Json.JsonProperty("RouteStartTime", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object RouteStartTime { get; set; }

        [Newtonsoft.Json.JsonProperty("AverageDeliveryTimeInSeconds", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? AverageDeliveryTimeInSeconds { get; set; }

        [Newtonsoft.Json.JsonProperty("AverageServiceTimeInSeconds", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? AverageServiceTimeInSeconds { get; set; }

        [Newtonsoft.Json.JsonProperty("TimeZoneCode", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object TimeZoneCode { get; set; }

        [Newtonsoft.Json.JsonProperty("UserTypeLevelNumber", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? UserTypeLevelNumber { get; set; }

        [Newtonsoft.Json.JsonProperty("ImageUploaded", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? ImageUploaded { get; set; }

        [Newtonsoft.Json.JsonProperty("UseMobileAppNotification", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? UseMobileAppNotification { get; set; }

        [Newtonsoft.Json.JsonProperty("UserImageUrl", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string UserImageUrl { get; set; }


        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public static PostapiGetUserProfileDto FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<PostapiGetUserProfileDto>(data);
        }
    }
}

namespace NorbeVel.Mobile.Core.Services.Http
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Text;
    using System.Threading.Tasks;
    using Newtonsoft.Json;

    /// <summary>
    /// The Mobile API client: each call posts its body as JSON to a path under the HttpClient's
    /// base address and reads the JSON answer; any status other than success throws
    /// MobileApiRestClientException carrying the body. Derived clients adjust the serializer
    /// settings, requests and responses through the four hooks.
    /// </summary>
    public abstract class ApiClient
    {
        private readonly HttpClient _httpClient;
        private readonly Lazy<JsonSerializerSettings> _settings;

        protected ApiClient(HttpClient httpClient)
        {
            _httpClient = httpClient;
            _settings = new Lazy<JsonSerializerSettings>(() =>
            {
                var settings = new JsonSerializerSettings();
                UpdateJsonSerializerSettings(settings);
                return settings;
            });
        }

        protected abstract void UpdateJsonSerializerSettings(JsonSerializerSettings settings);

        protected abstract void PrepareRequest(HttpClient client, HttpRequestMessage request, string url);

        protected abstract void PrepareRequest(HttpClient client, HttpRequestMessage request, StringBuilder urlBuilder);

        protected abstract void ProcessResponse(HttpClient client, HttpResponseMessage response);

        public Task<GetapiAuthorizationDto> AuthorizationAsync(LoginData body) =>
            PostAsync<GetapiAuthorizationDto>("api/Authorization", body);

        public Task<DefaultResponse> UpdatePasswordAsync(PasswordData body) =>
            PostAsync<DefaultResponse>("api/UpdatePassword", body);

        private async Task<T> PostAsync<T>(string path, object body)
        {
            var urlBuilder = new StringBuilder(new Uri(_httpClient.BaseAddress, path).ToString());

            using (var request = new HttpRequestMessage(HttpMethod.Post, (Uri)null))
            {
                request.Content = new StringContent(JsonConvert.SerializeObject(body, _settings.Value), Encoding.UTF8, "application/json");
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                PrepareRequest(_httpClient, request, urlBuilder);
                var url = urlBuilder.ToString();
                request.RequestUri = new Uri(url, UriKind.RelativeOrAbsolute);
                PrepareRequest(_httpClient, request, url);

                using (var response = await _httpClient.SendAsync(request).ConfigureAwait(false))
                {
                    ProcessResponse(_httpClient, response);
                    var responseText = response.Content == null
                        ? string.Empty
                        : await response.Content.ReadAsStringAsync().ConfigureAwait(false);

                    if (!response.IsSuccessStatusCode)
                    {
                        var headers = response.Headers
                            .Concat(response.Content?.Headers ?? Enumerable.Empty<KeyValuePair<string, IEnumerable<string>>>())
                            .ToDictionary(h => h.Key, h => h.Value);
                        throw new MobileApiRestClientException(
                            "The HTTP status code of the response was not expected (" + (int)response.StatusCode + ").",
                            (int)response.StatusCode, responseText, headers, null);
                    }

                    return JsonConvert.DeserializeObject<T>(responseText, _settings.Value);
                }
            }
        }
    }
}
