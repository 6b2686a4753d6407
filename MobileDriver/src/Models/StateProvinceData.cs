/*
 * A state or province record; JsonProperty maps lowercase JSON keys to these names, and every
 * value, ids included, stays a string.
 */
using Newtonsoft.Json;

namespace MobileDriver.Models
{
    public class StateProvinceData
    {
        [JsonProperty("stateprovid")]
        public string ID { get; set; }

        [JsonProperty("stateprovcode")]
        public string Code { get; set; }

        [JsonProperty("stateprovname")]
        public string Name { get; set; }

        [JsonProperty("countryid")]
        public string CountryID { get; set; }
    }
}
