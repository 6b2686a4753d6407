#pragma warning disable // Disable all warnings

using System.Collections.Generic;

namespace NorbeVel.Mobile.Core.Services.Http
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.14.1.0 (Newtonsoft.Json v11.0.0.0)")]
    public partial class PostapiSelectOrderBySearchValueDto 
    {
        [Newtonsoft.Json.JsonProperty("orderItems", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<PostapiSelectOrderBySearchValueDtoorderItems> OrderItems { get; set; }
        
        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
        
        public static PostapiSelectOrderBySearchValueDto FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<PostapiSelectOrderBySearchValueDto>(data);
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.14.1.0 (Newtonsoft.Json v11.0.0.0)")]
    public partial class PostapiSelectOrderBySearchValueDtoorderItems 
    {
        [Newtonsoft.Json.JsonProperty("orderId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object OrderId { get; set; }
        
        [Newtonsoft.Json.JsonProperty("orderItemId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object OrderItemId { get; set; }
        
        [Newtonsoft.Json.JsonProperty("deliveryLname", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object DeliveryLname { get; set; }
        
        [Newtonsoft.Json.JsonProperty("dropDt", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object DropDt { get; set; }
        
        [Newtonsoft.Json.JsonProperty("deliveryDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object DeliveryDate { get; set; }
        
        [Newtonsoft.Json.JsonProperty("itemName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object ItemName { get; set; }
        
        [Newtonsoft.Json.JsonProperty("stockLocationId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object StockLocationId { get; set; }
        
        [Newtonsoft.Json.JsonProperty("stockLocationCode", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object StockLocationCode { get; set; }
        
        [Newtonsoft.Json.JsonProperty("pieceQuantity", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object PieceQuantity { get; set; }
        
        [Newtonsoft.Json.JsonProperty("stockedQuantity", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object StockedQuantity { get; set; }
        
        [Newtonsoft.Json.JsonProperty("totalPieces", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object TotalPieces { get; set; }
        
        [Newtonsoft.Json.JsonProperty("stockedPiecesInLocation", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object StockedPiecesInLocation { get; set; }
        
        [Newtonsoft.Json.JsonProperty("totalUnstockedPieces", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object TotalUnstockedPieces { get; set; }
        
        [Newtonsoft.Json.JsonProperty("warehouseId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object WarehouseId { get; set; }
        
        [Newtonsoft.Json.JsonProperty("isOutForDelivery", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object IsOutForDelivery { get; set; }
        
        [Newtonsoft.Json.JsonProperty("isSignatureEntered", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object IsSignatureEntered { get; set; }
        
        [Newtonsoft.Json.JsonProperty("isReturnedToStore", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object IsReturnedToStore { get; set; }
        
        [Newtonsoft.Json.JsonProperty("isReturnedToWarehouse", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object IsReturnedToWarehouse { get; set; }
        
        [Newtonsoft.Json.JsonProperty("isFailedOrder", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object IsFailedOrder { get; set; }
        
        [Newtonsoft.Json.JsonProperty("isCancelled", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object IsCancelled { get; set; }
        
        [Newtonsoft.Json.JsonProperty("isReturnToVendor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object IsReturnToVendor { get; set; }
        
        [Newtonsoft.Json.JsonProperty("isReturnToVendorCompleted", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object IsReturnToVendorCompleted { get; set; }
        
        [Newtonsoft.Json.JsonProperty("contractCarrierUserName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object ContractCarrierUserName { get; set; }
        
        [Newtonsoft.Json.JsonProperty("returnmessage", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object Returnmessage { get; set; }
        
        [Newtonsoft.Json.JsonProperty("returnmessagetype", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object Returnmessagetype { get; set; }
        
        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
        
        public static PostapiSelectOrderBySearchValueDtoorderItems FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<PostapiSelectOrderBySearchValueDtoorderItems>(data);
        }
    }
}

#pragma warning restore  // Enable all warnings
