#pragma warning disable // Disable all warnings

using System.Collections.Generic;

namespace NorbeVel.Mobile.Core.Services.Http
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.14.1.0 (Newtonsoft.Json v11.0.0.0)")]
    public partial class PostapiSelectOrderPackageByOrderIDDto 
    {
        [Newtonsoft.Json.JsonProperty("orderItems", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<PostapiSelectOrderPackageByOrderIDDtoorderItems> OrderItems { get; set; }
        
        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
        
        public static PostapiSelectOrderPackageByOrderIDDto FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<PostapiSelectOrderPackageByOrderIDDto>(data);
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.14.1.0 (Newtonsoft.Json v11.0.0.0)")]
    public partial class PostapiSelectOrderPackageByOrderIDDtoorderItems 
    {
        [Newtonsoft.Json.JsonProperty("orderId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object OrderId { get; set; }
        
        [Newtonsoft.Json.JsonProperty("orderCode", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object OrderCode { get; set; }
        
        [Newtonsoft.Json.JsonProperty("packageId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object PackageId { get; set; }
        
        [Newtonsoft.Json.JsonProperty("deliveryLname", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object DeliveryLname { get; set; }
        
        [Newtonsoft.Json.JsonProperty("dropDt", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object DropDt { get; set; }
        
        [Newtonsoft.Json.JsonProperty("deliveryDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object DeliveryDate { get; set; }
        
        [Newtonsoft.Json.JsonProperty("stockLocationId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object StockLocationId { get; set; }
        
        [Newtonsoft.Json.JsonProperty("stockLocationCode", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object StockLocationCode { get; set; }
        
        [Newtonsoft.Json.JsonProperty("stockedPackagesInLocation", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object StockedPackagesInLocation { get; set; }
        
        [Newtonsoft.Json.JsonProperty("totalPackages", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object TotalPackages { get; set; }
        
        [Newtonsoft.Json.JsonProperty("totalPackagesStocked", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object TotalPackagesStocked { get; set; }
        
        [Newtonsoft.Json.JsonProperty("totalPackagesUnstocked", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object TotalPackagesUnstocked { get; set; }
        
        [Newtonsoft.Json.JsonProperty("pieceQuantity", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object PieceQuantity { get; set; }
        
        [Newtonsoft.Json.JsonProperty("packageCode", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object PackageCode { get; set; }
        
        [Newtonsoft.Json.JsonProperty("packageName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object PackageName { get; set; }
        
        [Newtonsoft.Json.JsonProperty("warehouseId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object WarehouseId { get; set; }
        
        [Newtonsoft.Json.JsonProperty("exceptionId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object ExceptionId { get; set; }
        
        [Newtonsoft.Json.JsonProperty("holdPackage", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object HoldPackage { get; set; }
        
        [Newtonsoft.Json.JsonProperty("isHoldPackage", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? IsHoldPackage { get; set; }
        
        [Newtonsoft.Json.JsonProperty("isOutForDelivery", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? IsOutForDelivery { get; set; }
        
        [Newtonsoft.Json.JsonProperty("isSignatureEntered", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? IsSignatureEntered { get; set; }
        
        [Newtonsoft.Json.JsonProperty("isReturnedToStore", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? IsReturnedToStore { get; set; }
        
        [Newtonsoft.Json.JsonProperty("isReturnedToWarehouse", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? IsReturnedToWarehouse { get; set; }
        
        [Newtonsoft.Json.JsonProperty("isFailedOrder", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? IsFailedOrder { get; set; }
        
        [Newtonsoft.Json.JsonProperty("isCancelled", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? IsCancelled { get; set; }
        
        [Newtonsoft.Json.JsonProperty("isReturnToVendor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? IsReturnToVendor { get; set; }
        
        [Newtonsoft.Json.JsonProperty("isReturnToVendorCompleted", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? IsReturnToVendorCompleted { get; set; }
        
        [Newtonsoft.Json.JsonProperty("contractCarrierUserName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object ContractCarrierUserName { get; set; }
        
        [Newtonsoft.Json.JsonProperty("returnmessage", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object Returnmessage { get; set; }
        
        [Newtonsoft.Json.JsonProperty("returnmessagetype", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object Returnmessagetype { get; set; }
        
        [Newtonsoft.Json.JsonProperty("deliverystarttime", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object Deliverystarttime { get; set; }
        
        [Newtonsoft.Json.JsonProperty("deliveryendtime", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object Deliveryendtime { get; set; }
        
        [Newtonsoft.Json.JsonProperty("routename", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object Routename { get; set; }
        
        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
        
        public static PostapiSelectOrderPackageByOrderIDDtoorderItems FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<PostapiSelectOrderPackageByOrderIDDtoorderItems>(data);
        }
    }
}

#pragma warning restore  // Enable all warnings
