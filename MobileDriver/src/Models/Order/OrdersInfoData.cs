/*
 * Counts of orders by state plus a total, a timezone code and warehouse coordinates kept as
 * strings.
 */
using Newtonsoft.Json;

namespace MobileDriver.Models.Order
{
    public class OrdersInfoData
    {
        public string TimezoneCode { get; set; }

        public int Incomplete { get; set; }

        public int Loaded { get; set; }

        public int NotLoaded { get; set; }

        public int Late { get; set; }

        /// <summary>
        /// Json.NET reads the FailedDelivery key into this property.
        /// </summary>
        [JsonProperty("FailedDelivery")]
        public int FailedOrder { get; set; }

        public int Complete { get; set; }

        public int Total { get; set; }

        public string WarehouseLatitude { get; set; }

        public string WarehouseLongitude { get; set; }
    }
}
