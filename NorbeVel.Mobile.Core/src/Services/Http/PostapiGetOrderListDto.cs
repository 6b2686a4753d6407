using LanguageExt;
using Newtonsoft.Json;

namespace NorbeVel.Mobile.Core.Services.Http
{
    /// <summary>
    /// PostapiGetOrderListDto
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.14.1.0 (Newtonsoft.Json v11.0.0.0)")]
    
    public class PostapiGetOrderListDto 
    {
        
        [JsonProperty("OrderId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? OrderId { get; set; }
        
        [JsonProperty("OrderCode", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string OrderCode { get; set; }
        
        [JsonProperty("OrderUIC", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string OrderUIC { get; set; }
        
        [JsonProperty("OrderModifier", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string OrderModifier { get; set; }
        
        [JsonProperty("OrderTypeName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string OrderTypeName { get; set; }
        
        [JsonProperty("UserId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? UserId { get; set; }
        
        [JsonProperty("ReferenceCode", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string ReferenceCode { get; set; }
        
        [JsonProperty("DestinationFirstName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string DestinationFirstName { get; set; }
        
        [JsonProperty("DestinationLastName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string DestinationLastName { get; set; }
        
        [JsonProperty("DestinationCompany", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string DestinationCompany { get; set; }
        
        [JsonProperty("DestinationAddress1", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string DestinationAddress1 { get; set; }
        
        [JsonProperty("DestinationAddress2", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string DestinationAddress2 { get; set; }
        
        [JsonProperty("DestinationCity", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string DestinationCity { get; set; }
        
        [JsonProperty("DestinationStateProvCode", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string DestinationStateProvCode { get; set; }
        
        [JsonProperty("DestinationPostalCode", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string DestinationPostalCode { get; set; }
        
        [JsonProperty("DestinationCountryCode", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string DestinationCountryCode { get; set; }
        
        [JsonProperty("DestinationPhone", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string DestinationPhone { get; set; }
        
        [JsonProperty("DestinationLongitude", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? DestinationLongitude { get; set; }
        
        [JsonProperty("DestinationLatitude", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? DestinationLatitude { get; set; }
        
        [JsonProperty("HasApproxDestinationPoint", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? HasApproxDestinationPoint { get; set; }
        
        [JsonProperty("IsBusinessDestinationAddress", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsBusinessDestinationAddress { get; set; }
        
        [JsonProperty("HasDeliveryAlert", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? HasDeliveryAlert { get; set; }
        
        [JsonProperty("TotalWeightInPounds", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? TotalWeightInPounds { get; set; }
        
        [JsonProperty("TotalItems", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? TotalItems { get; set; }
        
        [JsonProperty("TotalPackages", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? TotalPackages { get; set; }
        
        [JsonProperty("TimezoneCode", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string TimezoneCode { get; set; }
        
        [JsonProperty("DeliveryDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string DeliveryDate { get; set; }
        
        [JsonProperty("DeliveryStartTime", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string DeliveryStartTime { get; set; }
        
        [JsonProperty("DeliveryEndTime", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string DeliveryEndTime { get; set; }
        
        [JsonProperty("DelayedDeliveryStartTime", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string DelayedDeliveryStartTime { get; set; }
        
        [JsonProperty("DelayedDeliveryEndTime", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string DelayedDeliveryEndTime { get; set; }
        
        [JsonProperty("IsExchange", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsExchange { get; set; }
        
        [JsonProperty("IsMerge", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsMerge { get; set; }
        
        [JsonProperty("IsReturn", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsReturn { get; set; }
        
        [JsonProperty("IsExchangeReturn", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsExchangeReturn { get; set; }
        
        [JsonProperty("IsProofOfDeliveryRequired", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsProofOfDeliveryRequired { get; set; }
        
        [JsonProperty("IsTimeStop", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsTimeStop { get; set; }
        
        [JsonProperty("Service", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Service { get; set; }
        
        [JsonProperty("ServiceType", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string ServiceType { get; set; }
        
        [JsonProperty("StopNumber", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? StopNumber { get; set; }
        
        [JsonProperty("SignerName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string SignerName { get; set; }
        
        [JsonProperty("SignerAddressType", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string SignerAddressType { get; set; }
        
        [JsonProperty("IsCheckedOut", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsCheckedOut { get; set; }
        
        [JsonProperty("IsLoaded", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsLoaded { get; set; }
        
        [JsonProperty("IsOutForDelivery", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsOutForDelivery { get; set; }
        
        [JsonProperty("IsArrivalCalled", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsArrivalCalled { get; set; }
        
        [JsonProperty("IsArrivalCallBypassed", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsArrivalCallBypassed { get; set; }
        
        [JsonProperty("IsDisclaimerAgreed", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsDisclaimerAgreed { get; set; }
        
        [JsonProperty("IsDisclaimerRefused", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsDisclaimerRefused { get; set; }
        
        [JsonProperty("IsDeliveryArrived", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsDeliveryArrived { get; set; }
        
        [JsonProperty("IsOrderIncomplete", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsOrderIncomplete { get; set; }
        
        [JsonProperty("IsOrderDamaged", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsOrderDamaged { get; set; }
        
        [JsonProperty("IsSignatureEntered", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsSignatureEntered { get; set; }
        
        [JsonProperty("IsSurveyCompleted", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsSurveyCompleted { get; set; }
        
        [JsonProperty("IsProofOfDeliverySubmitted", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsProofOfDeliverySubmitted { get; set; }
        
        [JsonProperty("IsReturnCollected", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsReturnCollected { get; set; }
        
        [JsonProperty("IsReturnedToStore", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsReturnedToStore { get; set; }
        
        [JsonProperty("IsReturnedToWarehouse", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsReturnedToWarehouse { get; set; }
        
        [JsonProperty("IsReturnToVendorCompleted", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsReturnToVendorCompleted { get; set; }
        
        [JsonProperty("IsFailedOrder", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsFailedOrder { get; set; }
        
        [JsonProperty("IsCancelled", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsCancelled { get; set; }
        
        [JsonProperty("UseSurvey", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? UseSurvey { get; set; }


        public string ToJson() {
            return JsonConvert.SerializeObject(this);
        }

        public static PostapiGetOrderListDto FromJson(string data) {
            return JsonConvert.DeserializeObject<PostapiGetOrderListDto>(data);
        }
    }
}
