#pragma warning disable // Disable all warnings

using System.Collections.Generic;

namespace NorbeVel.Mobile.Core.Services.Http
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.14.1.0 (Newtonsoft.Json v11.0.0.0)")]
    public partial class PostapiSelectOrderPackageBySearchValueDto 
    {
        [Newtonsoft.Json.JsonProperty("orderItems", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<PostapiSelectOrderPackageBySearchValueDtoorderItems> OrderItems { get; set; }
        
        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
        
        public static PostapiSelectOrderPackageBySearchValueDto FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<PostapiSelectOrderPackageBySearchValueDto>(data);
        }
        
    }
}

#pragma warning restore  // Enable all warnings
