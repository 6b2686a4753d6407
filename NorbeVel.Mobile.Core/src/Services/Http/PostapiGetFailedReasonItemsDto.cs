using LanguageExt;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace NorbeVel.Mobile.Core.Services.Http
{
    /// <summary>
    /// PostapiGetFailedReasonItemsDto
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.14.1.0 (Newtonsoft.Json v11.0.0.0)")]
    
    public class PostapiGetFailedReasonItemsDto 
    {
        
        [JsonProperty("Reasons", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<ExceptionModel> Reasons { get; set; }


        public string ToJson() {
            return JsonConvert.SerializeObject(this);
        }

        public static PostapiGetFailedReasonItemsDto FromJson(string data) {
            return JsonConvert.DeserializeObject<PostapiGetFailedReasonItemsDto>(data);
        }
    }
    
    /// <summary>
    /// ExceptionModel
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.14.1.0 (Newtonsoft.Json v11.0.0.0)")]

    public class ExceptionModel
    {

        [JsonProperty("ExceptionId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string ExceptionId { get; set; }

        [JsonProperty("ExceptionName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string ExceptionName { get; set; }

        [JsonProperty("IsOutForDeliveryRequired", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string IsOutForDeliveryRequired { get; set; }

        [JsonProperty("IsOutForDeliveryRequiredReturn", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string IsOutForDeliveryRequiredReturn { get; set; }


        public string ToJson()
        {
            return JsonConvert.SerializeObject(this);
        }

        public static ExceptionModel FromJson(string data)
        {
            return JsonConvert.DeserializeObject<ExceptionModel>(data);
        }
    }
}
