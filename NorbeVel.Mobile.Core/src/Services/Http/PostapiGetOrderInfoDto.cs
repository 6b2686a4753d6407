using LanguageExt;
using Newtonsoft.Json;

namespace NorbeVel.Mobile.Core.Services.Http
{
    /// <summary>
    /// PostapiGetOrderInfoDto
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.14.1.0 (Newtonsoft.Json v11.0.0.0)")]
    
    public class PostapiGetOrderInfoDto 
    {
        
        [JsonProperty("TimezoneCode", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string TimezoneCode { get; set; }
        
        [JsonProperty("Incomplete", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Incomplete { get; set; }
        
        [JsonProperty("LoadedAllFromWarehouseOrStore", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string LoadedAllFromWarehouseOrStore { get; set; }
        
        [JsonProperty("Loaded", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Loaded { get; set; }
        
        [JsonProperty("NotLoaded", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string NotLoaded { get; set; }
        
        [JsonProperty("OutForDeliveryAllFromWarehouseOrStore", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string OutForDeliveryAllFromWarehouseOrStore { get; set; }
        
        [JsonProperty("OutForDelivery", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string OutForDelivery { get; set; }
        
        [JsonProperty("Late", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Late { get; set; }
        
        [JsonProperty("FailedDelivery", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string FailedDelivery { get; set; }
        
        [JsonProperty("FailedOrder", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string FailedOrder { get; set; }
        
        [JsonProperty("Complete", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Complete { get; set; }
        
        [JsonProperty("Total", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Total { get; set; }
        
        [JsonProperty("WarehouseLatitude", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string WarehouseLatitude { get; set; }
        
        [JsonProperty("WarehouseLongitude", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string WarehouseLongitude { get; set; }


        public string ToJson() {
            return JsonConvert.SerializeObject(this);
        }

        public static PostapiGetOrderInfoDto FromJson(string data) {
            return JsonConvert.DeserializeObject<PostapiGetOrderInfoDto>(data);
        }
    }
}
