#pragma warning disable 108 // Member hides inherited member; missing new keyword
#pragma warning disable 114 // Base class virtual member is not marked with new and hides derived member
#pragma warning disable 1591 // Missing XML comment for publicly visible type or member
#pragma warning disable 472 // Nullable is need to match the contract

namespace NorbeVel.Mobile.Core.Services.Http
{
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.14.1.0 (Newtonsoft.Json v11.0.0.0)")]
    public partial class PostapiSelectOrderPackageBySearchValueDtoorderItems 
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


        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public static PostapiSelectOrderPackageBySearchValueDtoorderItems FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<PostapiSelectOrderPackageBySearchValueDtoorderItems>(data);
        }
    
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.14.1.0 (Newtonsoft.Json v11.0.0.0)")]
    public partial class PostapiSelectOrderPieceBySearchValueDto 
    {
        [Newtonsoft.Json.JsonProperty("orderItems", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<PostapiSelectOrderPieceBySearchValueDtoorderItems> OrderItems { get; set; }


        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public static PostapiSelectOrderPieceBySearchValueDto FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<PostapiSelectOrderPieceBySearchValueDto>(data);
        }
    
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.14.1.0 (Newtonsoft.Json v11.0.0.0)")]
    public partial class PostapiSelectOrderPieceBySearchValueDtoorderItems 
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


        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public static PostapiSelectOrderPieceBySearchValueDtoorderItems FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<PostapiSelectOrderPieceBySearchValueDtoorderItems>(data);
        }
    
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.14.1.0 (Newtonsoft.Json v11.0.0.0)")]
    public partial class PostapiSelectPackageBySearchValueDto 
    {
        [Newtonsoft.Json.JsonProperty("packages", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<PostapiSelectPackageBySearchValueDtopackages> Packages { get; set; }


        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public static PostapiSelectPackageBySearchValueDto FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<PostapiSelectPackageBySearchValueDto>(data);
        }
    
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.14.1.0 (Newtonsoft.Json v11.0.0.0)")]
    public partial class PostapiSelectPackageBySearchValueDtopackages 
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


        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public static PostapiSelectPackageBySearchValueDtopackages FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<PostapiSelectPackageBySearchValueDtopackages>(data);
        }
    
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.14.1.0 (Newtonsoft.Json v11.0.0.0)")]
    public partial class GetapiUploadItemImageDto 
    {
        [Newtonsoft.Json.JsonProperty("Capacity", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object Capacity { get; set; }


        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public static GetapiUploadItemImageDto FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<GetapiUploadItemImageDto>(data);
        }
    
    }

    [System.CodeDom.Compiler.GeneratedCode("NSwag", "12.3.1.0 (NJsonSchema v9.14.1.0 (Newtonsoft.Json v11.0.0.0))")]
    public partial class MobileApiRestClientException : System.Exception
    {
        public int StatusCode { get; private set; }

        public string Response { get; private set; }

        public System.Collections.Generic.Dictionary<string, System.Collections.Generic.IEnumerable<string>> Headers { get; private set; }

        public MobileApiRestClientException(string message, int statusCode, string response, System.Collections.Generic.Dictionary<string, System.Collections.Generic.IEnumerable<string>> headers, System.Exception innerException) 
            : base(message + "\n\nStatus: " + statusCode + "\nResponse: \n" + response.Substring(0, response.Length >= 512 ? 512 : response.Length), innerException)
        {
            StatusCode = statusCode;
            Response = response;
            Headers = headers;
        }

        public override string ToString()
        {
            return string.Format("HTTP Response: \n\n{0}\n\n{1}", Response, base.ToString());
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("NSwag", "12.3.1.0 (NJsonSchema v9.14.1.0 (Newtonsoft.Json v11.0.0.0))")]
    public partial class MobileApiRestClientException<TResult> : MobileApiRestClientException
    {
        public TResult Result { get; private set; }

        public MobileApiRestClientException(string message, int statusCode, string response, System.Collections.Generic.Dictionary<string, System.Collections.Generic.IEnumerable<string>> headers, TResult result, System.Exception innerException) 
            : base(message, statusCode, response, headers, innerException)
        {
            Result = result;
        }
    }

}

#pragma warning restore  108
#pragma warning restore  114
#pragma warning restore  472
#pragma warning restore  1591
