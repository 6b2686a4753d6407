/*
 * One assembly service on an order item, with quantity, hours and value kept as strings, and two
 * read-only display strings built from them.
 */
using Newtonsoft.Json;

namespace MobileDriver.Models.Order
{
    public class OrderServiceItemsData
    {
        /// <summary>
        /// The JSON key differs from the property name, so Json.NET reads
        /// Order_Item_AssemblyService_ID into AssemblyServiceID.
        /// </summary>
        [JsonProperty("Order_Item_AssemblyService_ID")]
        public int AssemblyServiceID { get; set; }

        public string AssemblyServiceNumber { get; set; }

        public string AssemblyServiceName { get; set; }

        public string PieceQuantity { get; set; }

        public string ItemCode { get; set; }

        public string ItemName { get; set; }

        public string EstimatedHours { get; set; }

        public string TotalOrderServiceValue { get; set; }

        /// <summary>
        /// Number "12" and item "Sofa" give "#12  Sofa", with two spaces between.
        /// </summary>
        public string NumberAndNameDisplay => "#"+AssemblyServiceNumber+"  "+ ItemName;

        public string NameAndQuantityDisplay => PieceQuantity + " x " + AssemblyServiceName;
    }
}
