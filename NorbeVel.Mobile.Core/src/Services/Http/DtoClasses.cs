namespace NorbeVel.Mobile.Core.Services.Http
{
    using System = global::System;
    
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.14.1.0 (Newtonsoft.Json v11.0.0.0)")]
    public class GetapiUploadUserImageDto 
    {
        [Newtonsoft.Json.JsonProperty("UserID", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? UserID { get; set; }
    
        [Newtonsoft.Json.JsonProperty("IsMimeMultipartContent", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? IsMimeMultipartContent { get; set; }
    
        [Newtonsoft.Json.JsonProperty("IsFileUploaded", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? IsFileUploaded { get; set; }
    
        [Newtonsoft.Json.JsonProperty("FilePath", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string FilePath { get; set; }
    
        [Newtonsoft.Json.JsonProperty("ImageFileName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ImageFileName { get; set; }
    
        [Newtonsoft.Json.JsonProperty("LocalDirectoryPath", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string LocalDirectoryPath { get; set; }
    
        [Newtonsoft.Json.JsonProperty("ReturnVal", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? ReturnVal { get; set; }
        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
        
        public static GetapiUploadUserImageDto FromJson(string data) 
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<GetapiUploadUserImageDto>(data);
        }
    
    }
    
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.14.1.0 (Newtonsoft.Json v11.0.0.0)")]
    public class PostapiGetOrderItemsDto 
    {
        [Newtonsoft.Json.JsonProperty("OrderItemId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? OrderItemId { get; set; }
    
        [Newtonsoft.Json.JsonProperty("ItemCode", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ItemCode { get; set; }
    
        [Newtonsoft.Json.JsonProperty("ItemName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ItemName { get; set; }
    
        [Newtonsoft.Json.JsonProperty("PackageQuantity", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? PackageQuantity { get; set; }
    
        [Newtonsoft.Json.JsonProperty("ItemQuantity", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? ItemQuantity { get; set; }
    
        [Newtonsoft.Json.JsonProperty("LineItemQuantity", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? LineItemQuantity { get; set; }
    
        [Newtonsoft.Json.JsonProperty("ItemSource", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ItemSource { get; set; }
    
        [Newtonsoft.Json.JsonProperty("HasBillAssembly", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? HasBillAssembly { get; set; }
    
        [Newtonsoft.Json.JsonProperty("ContainerNumber", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? ContainerNumber { get; set; }
    
        [Newtonsoft.Json.JsonProperty("StockLocationCode", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string StockLocationCode { get; set; }
    
        [Newtonsoft.Json.JsonProperty("IsActive", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? IsActive { get; set; }
        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
        
        public static PostapiGetOrderItemsDto FromJson(string data) 
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<PostapiGetOrderItemsDto>(data);
        }
    
    }
    
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.14.1.0 (Newtonsoft.Json v11.0.0.0)")]
    public class PostapiGetOrderPackagePieceDto 
    {
        [Newtonsoft.Json.JsonProperty("RowID", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? RowID { get; set; }
    
        [Newtonsoft.Json.JsonProperty("RowType", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RowType { get; set; }
    
        [Newtonsoft.Json.JsonProperty("PackageID", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? PackageID { get; set; }
    
        [Newtonsoft.Json.JsonProperty("PackageCode", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PackageCode { get; set; }
    
        [Newtonsoft.Json.JsonProperty("IsHoldPackage", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? IsHoldPackage { get; set; }
    
        [Newtonsoft.Json.JsonProperty("PieceQuantity", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? PieceQuantity { get; set; }
    
        [Newtonsoft.Json.JsonProperty("PieceID", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? PieceID { get; set; }
    
        [Newtonsoft.Json.JsonProperty("PieceCode", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PieceCode { get; set; }
    
        [Newtonsoft.Json.JsonProperty("PieceName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PieceName { get; set; }
    
        [Newtonsoft.Json.JsonProperty("IsActive", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? IsActive { get; set; }
        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
        
        public static PostapiGetOrderPackagePieceDto FromJson(string data) 
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<PostapiGetOrderPackagePieceDto>(data);
        }
    
    }
    
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.14.1.0 (Newtonsoft.Json v11.0.0.0)")]
    public class PostapiGetOrderNotesDto 
    {
        [Newtonsoft.Json.JsonProperty("OrderNoteId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? OrderNoteId { get; set; }
    
        [Newtonsoft.Json.JsonProperty("HasNoteAlert", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? HasNoteAlert { get; set; }
    
        [Newtonsoft.Json.JsonProperty("OrderNoteType", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string OrderNoteType { get; set; }
    
        [Newtonsoft.Json.JsonProperty("OrderNote", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string OrderNote { get; set; }
        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
        
        public static PostapiGetOrderNotesDto FromJson(string data) 
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<PostapiGetOrderNotesDto>(data);
        }
    
    }
    
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.14.1.0 (Newtonsoft.Json v11.0.0.0)")]
    public class PostapiGetOrderCallsDto 
    {
        [Newtonsoft.Json.JsonProperty("CallId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? CallId { get; set; }
    
        [Newtonsoft.Json.JsonProperty("CallResultCode", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CallResultCode { get; set; }
    
        [Newtonsoft.Json.JsonProperty("CallNote", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CallNote { get; set; }
        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
        
        public static PostapiGetOrderCallsDto FromJson(string data) 
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<PostapiGetOrderCallsDto>(data);
        }
    
    }
    
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.14.1.0 (Newtonsoft.Json v11.0.0.0)")]
    public class PostapiGetAssemblyServiceItemsDto 
    {
        [Newtonsoft.Json.JsonProperty("Order_Item_AssemblyService_ID", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? Order_Item_AssemblyService_ID { get; set; }
    
        [Newtonsoft.Json.JsonProperty("PieceQuantity", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PieceQuantity { get; set; }
    
        [Newtonsoft.Json.JsonProperty("ItemCode", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ItemCode { get; set; }
    
        [Newtonsoft.Json.JsonProperty("ItemName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ItemName { get; set; }
    
        [Newtonsoft.Json.JsonProperty("AssemblyServiceNumber", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string AssemblyServiceNumber { get; set; }
    
        [Newtonsoft.Json.JsonProperty("AssemblyServiceName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string AssemblyServiceName { get; set; }
    
        [Newtonsoft.Json.JsonProperty("EstimatedHours", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string EstimatedHours { get; set; }
    
        [Newtonsoft.Json.JsonProperty("TotalOrderServiceValue", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string TotalOrderServiceValue { get; set; }
        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
        
        public static PostapiGetAssemblyServiceItemsDto FromJson(string data) 
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<PostapiGetAssemblyServiceItemsDto>(data);
        }
    
    }
    
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.14.1.0 (Newtonsoft.Json v11.0.0.0)")]
    public class PostapiGetAttachmentsDto 
    {
        [Newtonsoft.Json.JsonProperty("AttachmentID", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? AttachmentID { get; set; }
    
        [Newtonsoft.Json.JsonProperty("FileType", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string FileType { get; set; }
    
        [Newtonsoft.Json.JsonProperty("FileName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string FileName { get; set; }
    
        [Newtonsoft.Json.JsonProperty("Title", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Title { get; set; }
    
        [Newtonsoft.Json.JsonProperty("FileTitleType", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string FileTitleType { get; set; }
    
        [Newtonsoft.Json.JsonProperty("Link", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Link { get; set; }
        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
        
        public static PostapiGetAttachmentsDto FromJson(string data) 
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<PostapiGetAttachmentsDto>(data);
        }
    
    }
    
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.14.1.0 (Newtonsoft.Json v11.0.0.0)")]
    public class PostapiGetSurveyDto 
    {
        [Newtonsoft.Json.JsonProperty("SurveyID", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? SurveyID { get; set; }
    
        [Newtonsoft.Json.JsonProperty("SurveyComplete", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string SurveyComplete { get; set; }
    
        [Newtonsoft.Json.JsonProperty("SurveyQuestionGroupID", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? SurveyQuestionGroupID { get; set; }
    
        [Newtonsoft.Json.JsonProperty("LanguageCode", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string LanguageCode { get; set; }
    
        [Newtonsoft.Json.JsonProperty("TotalQuestionCount", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? TotalQuestionCount { get; set; }
    
        [Newtonsoft.Json.JsonProperty("ClientID", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? ClientID { get; set; }
        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
        
        public static PostapiGetSurveyDto FromJson(string data) 
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<PostapiGetSurveyDto>(data);
        }
    
    }
    
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.14.1.0 (Newtonsoft.Json v11.0.0.0)")]
    public class PostapiGetSurveyQuestionsDto 
    {
        [Newtonsoft.Json.JsonProperty("SurveyQuestionID", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? SurveyQuestionID { get; set; }
    
        [Newtonsoft.Json.JsonProperty("SurveyQuestion", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string SurveyQuestion { get; set; }
    
        [Newtonsoft.Json.JsonProperty("SurveyQuestionResponseType", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string SurveyQuestionResponseType { get; set; }
    
        [Newtonsoft.Json.JsonProperty("SendEmailAlert", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? SendEmailAlert { get; set; }
        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
        
        public static PostapiGetSurveyQuestionsDto FromJson(string data) 
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<PostapiGetSurveyQuestionsDto>(data);
        }
    
    }
    
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.14.1.0 (Newtonsoft.Json v11.0.0.0)")]
    public class PostapiGetMobileWarehouseAppVersionInfoDto 
    {
        [Newtonsoft.Json.JsonProperty("mobile_warehouse_app_version_android", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Mobile_warehouse_app_version_android { get; set; }
    
        [Newtonsoft.Json.JsonProperty("mobile_warehouse_app_releasedt_android", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Mobile_warehouse_app_releasedt_android { get; set; }
    
        [Newtonsoft.Json.JsonProperty("mobile_warehouse_app_url_android", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Mobile_warehouse_app_url_android { get; set; }
    
        [Newtonsoft.Json.JsonProperty("mobile_warehouse_app_version_ios", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Mobile_warehouse_app_version_ios { get; set; }
    
        [Newtonsoft.Json.JsonProperty("mobile_warehouse_app_releasedt_ios", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Mobile_warehouse_app_releasedt_ios { get; set; }
    
        [Newtonsoft.Json.JsonProperty("mobile_warehouse_app_url_ios", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Mobile_warehouse_app_url_ios { get; set; }
        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
        
        public static PostapiGetMobileWarehouseAppVersionInfoDto FromJson(string data) 
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<PostapiGetMobileWarehouseAppVersionInfoDto>(data);
        }
    
    }
    
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.14.1.0 (Newtonsoft.Json v11.0.0.0)")]
    public class PostapiGetWarehousesDropDownDto 
    {
        [Newtonsoft.Json.JsonProperty("warehouses", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<PostapiGetWarehousesDropDownDtowarehouses> Warehouses { get; set; }
        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
        
        public static PostapiGetWarehousesDropDownDto FromJson(string data) 
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<PostapiGetWarehousesDropDownDto>(data);
        }
    
    }
    
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.14.1.0 (Newtonsoft.Json v11.0.0.0)")]
    public class PostapiGetWarehousesDropDownDtowarehouses 
    {
        [Newtonsoft.Json.JsonProperty("Id", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object Id { get; set; }
    
        [Newtonsoft.Json.JsonProperty("Name", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object Name { get; set; }
    
        [Newtonsoft.Json.JsonProperty("Longitude", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object Longitude { get; set; }
    
        [Newtonsoft.Json.JsonProperty("Latitude", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object Latitude { get; set; }
        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
        
        public static PostapiGetWarehousesDropDownDtowarehouses FromJson(string data) 
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<PostapiGetWarehousesDropDownDtowarehouses>(data);
        }
    
    }
    
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.14.1.0 (Newtonsoft.Json v11.0.0.0)")]
    public class PostapiCheckStockDto 
    {
        [Newtonsoft.Json.JsonProperty("orderId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? OrderId { get; set; }
    
        [Newtonsoft.Json.JsonProperty("returnMessage", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ReturnMessage { get; set; }
        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
        
        public static PostapiCheckStockDto FromJson(string data) 
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<PostapiCheckStockDto>(data);
        }
    
    }
    
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.14.1.0 (Newtonsoft.Json v11.0.0.0)")]
    public class PostapiValidateOrderCodeDto 
    {
        [Newtonsoft.Json.JsonProperty("orderId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? OrderId { get; set; }
    
        [Newtonsoft.Json.JsonProperty("stockLocationId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? StockLocationId { get; set; }
    
        [Newtonsoft.Json.JsonProperty("totalItems", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? TotalItems { get; set; }
    
        [Newtonsoft.Json.JsonProperty("returnMessage", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ReturnMessage { get; set; }
        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
        
        public static PostapiValidateOrderCodeDto FromJson(string data) 
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<PostapiValidateOrderCodeDto>(data);
        }
    
    }
    
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.14.1.0 (Newtonsoft.Json v11.0.0.0)")]
    public class PostapiValidateStockLocationDto 
    {
        [Newtonsoft.Json.JsonProperty("stockLocationId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? StockLocationId { get; set; }
    
        [Newtonsoft.Json.JsonProperty("returnMessage", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ReturnMessage { get; set; }
        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
        
        public static PostapiValidateStockLocationDto FromJson(string data) 
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<PostapiValidateStockLocationDto>(data);
        }
    
    }
    
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.14.1.0 (Newtonsoft.Json v11.0.0.0)")]
    public class GetapiUpdateStockOrderDto 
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
        
        public static GetapiUpdateStockOrderDto FromJson(string data) 
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<GetapiUpdateStockOrderDto>(data);
        }
    
    }
}
