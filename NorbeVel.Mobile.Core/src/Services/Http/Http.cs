#pragma warning disable

namespace NorbeVel.Mobile.Core.Services.Http
{
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.14.1.0 (Newtonsoft.Json v11.0.0.0)")]
    public class GetapiUpdateStockAddOrderItemDto 
    {
        [Newtonsoft.Json.JsonProperty("returnMessage", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ReturnMessage { get; set; }
    
        [Newtonsoft.Json.JsonProperty("returnMessageType", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ReturnMessageType { get; set; }
    
        [Newtonsoft.Json.JsonProperty("returnVal", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? ReturnVal { get; set; }
        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
    
        public static GetapiUpdateStockAddOrderItemDto FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<GetapiUpdateStockAddOrderItemDto>(data);
        }

    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.14.1.0 (Newtonsoft.Json v11.0.0.0)")]
    public class GetapiUpdateStockAddPackageDto 
    {
        [Newtonsoft.Json.JsonProperty("returnMessage", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ReturnMessage { get; set; }
    
        [Newtonsoft.Json.JsonProperty("returnMessageType", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ReturnMessageType { get; set; }
    
        [Newtonsoft.Json.JsonProperty("returnVal", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? ReturnVal { get; set; }
        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
    
        public static GetapiUpdateStockAddPackageDto FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<GetapiUpdateStockAddPackageDto>(data);
        }

    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.14.1.0 (Newtonsoft.Json v11.0.0.0)")]
    public class GetapiUpdateOrderStatusDto 
    {
        [Newtonsoft.Json.JsonProperty("returnMessage", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ReturnMessage { get; set; }
    
        [Newtonsoft.Json.JsonProperty("returnVal", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? ReturnVal { get; set; }
        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
    
        public static GetapiUpdateOrderStatusDto FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<GetapiUpdateOrderStatusDto>(data);
        }

    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.14.1.0 (Newtonsoft.Json v11.0.0.0)")]
    public class GetapiUpdateStockRemoveAllStockedDto 
    {
        [Newtonsoft.Json.JsonProperty("returnMessage", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ReturnMessage { get; set; }
    
        [Newtonsoft.Json.JsonProperty("returnMessageType", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ReturnMessageType { get; set; }
    
        [Newtonsoft.Json.JsonProperty("stockLocationId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string StockLocationId { get; set; }
    
        [Newtonsoft.Json.JsonProperty("totalUnstockedPieces", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string TotalUnstockedPieces { get; set; }
        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
    
        public static GetapiUpdateStockRemoveAllStockedDto FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<GetapiUpdateStockRemoveAllStockedDto>(data);
        }

    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.14.1.0 (Newtonsoft.Json v11.0.0.0)")]
    public class GetapiUpdateStockRemoveByOrderItemIdDto 
    {
        [Newtonsoft.Json.JsonProperty("returnMessage", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ReturnMessage { get; set; }
    
        [Newtonsoft.Json.JsonProperty("returnMessageType", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ReturnMessageType { get; set; }
        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
    
        public static GetapiUpdateStockRemoveByOrderItemIdDto FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<GetapiUpdateStockRemoveByOrderItemIdDto>(data);
        }

    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.14.1.0 (Newtonsoft.Json v11.0.0.0)")]
    public class GetapiUpdateStockRemoveByPackageIdDto 
    {
        [Newtonsoft.Json.JsonProperty("returnMessage", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ReturnMessage { get; set; }
    
        [Newtonsoft.Json.JsonProperty("returnMessageType", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ReturnMessageType { get; set; }
        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
    
        public static GetapiUpdateStockRemoveByPackageIdDto FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<GetapiUpdateStockRemoveByPackageIdDto>(data);
        }

    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.14.1.0 (Newtonsoft.Json v11.0.0.0)")]
    public class PostapiSelectOrderItemByOrderIDDto 
    {
        [Newtonsoft.Json.JsonProperty("orderItems", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<PostapiSelectOrderItemByOrderIDDtoorderItems> OrderItems { get; set; }
        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
    
        public static PostapiSelectOrderItemByOrderIDDto FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<PostapiSelectOrderItemByOrderIDDto>(data);
        }

    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.14.1.0 (Newtonsoft.Json v11.0.0.0)")]
    public class PostapiSelectOrderItemByOrderIDDtoorderItems 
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
        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
    
        public static PostapiSelectOrderItemByOrderIDDtoorderItems FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<PostapiSelectOrderItemByOrderIDDtoorderItems>(data);
        }

    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.14.1.0 (Newtonsoft.Json v11.0.0.0)")]
    public class PostapiGetExceptionsDropDownDto 
    {
        [Newtonsoft.Json.JsonProperty("Exceptions", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<ExceptionModel> Exceptions { get; set; }
        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
    
        public static PostapiGetExceptionsDropDownDto FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<PostapiGetExceptionsDropDownDto>(data);
        }

    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.14.1.0 (Newtonsoft.Json v11.0.0.0)")]
    public class GetapiInsertExceptionDto 
    {
        [Newtonsoft.Json.JsonProperty("returnMessage", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ReturnMessage { get; set; }
    
        [Newtonsoft.Json.JsonProperty("returnVal", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? ReturnVal { get; set; }
        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
    
        public static GetapiInsertExceptionDto FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<GetapiInsertExceptionDto>(data);
        }

    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.14.1.0 (Newtonsoft.Json v11.0.0.0)")]
    public class GetapiInsertExceptionPackageDto 
    {
        [Newtonsoft.Json.JsonProperty("returnMessage", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ReturnMessage { get; set; }
    
        [Newtonsoft.Json.JsonProperty("returnVal", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? ReturnVal { get; set; }
        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
    
        public static GetapiInsertExceptionPackageDto FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<GetapiInsertExceptionPackageDto>(data);
        }

    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.14.1.0 (Newtonsoft.Json v11.0.0.0)")]
    public class PostapiSelectOrderByOrderIDDto 
    {
        [Newtonsoft.Json.JsonProperty("orderItems", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<PostapiSelectOrderByOrderIDDtoorderItems> OrderItems { get; set; }
        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
    
        public static PostapiSelectOrderByOrderIDDto FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<PostapiSelectOrderByOrderIDDto>(data);
        }

    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.14.1.0 (Newtonsoft.Json v11.0.0.0)")]
    public class PostapiSelectOrderByOrderIDDtoorderItems 
    {
        [Newtonsoft.Json.JsonProperty("orderId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object OrderId { get; set; }
    
        [Newtonsoft.Json.JsonProperty("orderItemId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? OrderItemId { get; set; }
    
        [Newtonsoft.Json.JsonProperty("packageId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object PackageId { get; set; }
    
        [Newtonsoft.Json.JsonProperty("deliveryLname", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object DeliveryLname { get; set; }
    
        [Newtonsoft.Json.JsonProperty("dropDt", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object DropDt { get; set; }
    
        [Newtonsoft.Json.JsonProperty("deliveryDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object DeliveryDate { get; set; }
    
        [Newtonsoft.Json.JsonProperty("deliveryStartTime", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object DeliveryStartTime { get; set; }
    
        [Newtonsoft.Json.JsonProperty("deliveryEndTime", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object DeliveryEndTime { get; set; }
    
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
    
        [Newtonsoft.Json.JsonProperty("stockedPackagesInLocation", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object StockedPackagesInLocation { get; set; }
    
        [Newtonsoft.Json.JsonProperty("totalPackages", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object TotalPackages { get; set; }
    
        [Newtonsoft.Json.JsonProperty("totalPackagesStocked", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object TotalPackagesStocked { get; set; }
    
        [Newtonsoft.Json.JsonProperty("totalPackagesUnstocked", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object TotalPackagesUnstocked { get; set; }
    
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
    
        [Newtonsoft.Json.JsonProperty("routeName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object RouteName { get; set; }
    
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
    
        public static PostapiSelectOrderByOrderIDDtoorderItems FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<PostapiSelectOrderByOrderIDDtoorderItems>(data);
        }

    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.14.1.0 (Newtonsoft.Json v11.0.0.0)")]
    public class PostapiSelectOrderByPackageIDDto 
    {
        [Newtonsoft.Json.JsonProperty("packages", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<PostapiSelectOrderByPackageIDDtopackages> Packages { get; set; }
        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
    
        public static PostapiSelectOrderByPackageIDDto FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<PostapiSelectOrderByPackageIDDto>(data);
        }

    }

}

#pragma warning restore
