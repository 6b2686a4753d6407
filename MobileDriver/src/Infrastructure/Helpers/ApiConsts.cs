/*
 * Collects relative endpoint paths, all under api/, as compile-time constants. Entries with a {0}
 * placeholder are composite format strings that need one argument to fill in the query value.
 */
namespace MobileDriver.Infrastructure.Helpers
{
    public static class ApiConsts
    {
        public const string Authorization = "api/Authorization";
        public const string GetCountries = "api/GetCountries";
        public const string GetStateProvs = "api/GetStateProvs";
        public const string GetUserProfile = "api/GetUserProfile";
        public const string UserProfileUpdate = "api/UserProfileUpdate";
        public const string UpdateHasTermsAgreed = "api/UpdateHasTermsAgreed";
        public const string UploadUserImage = "api/UploadUserImage";
        public const string GetOrderInfo = "api/GetOrderInfo?deliveryDate={0}";
        public const string GetOrderList = "api/GetOrderList?deliveryDate={0}";
        /// <summary>
        /// Formatting with one argument fills in the query value. For example,
        /// string.Format(GetOrderDetail, 42) yields api/GetOrderDetail?orderId=42.
        /// </summary>
        public const string GetOrderDetail = "api/GetOrderDetail?orderId={0}";
        public const string GetSurvey = "api/GetSurvey?orderId={0}";
        public const string GetSurveyQuestions = "api/GetSurveyQuestions?surveyQuestionGroupId={0}";
        public const string SurveyQuestionUpdate = "api/SurveyQuestionUpdate";
        public const string OrderStatusUpdate = "api/OrderStatusUpdate";
        public const string Gps = "api/Gps";
        public const string SaveSignature = "api/SaveSignature";
        public const string EnterPhoto = "api/EnterPhoto";
        public const string UploadProofOfDelivery = "api/UploadProofOfDelivery";
        /// <summary>
        /// Its query key is spelled OrderId, with a capital O, unlike the other query keys in this
        /// class.
        /// </summary>
        public const string GetFailedReasonItems = "api/GetFailedReasonItems?OrderId={0}";
        public const string GetMobileDriverAppVersionInfo = "api/GetMobileDriverAppVersionInfo";
        public const string GetOrderPackagePiece = "api/GetOrderPackagePiece?orderId={0}";
        /// <summary>
        /// This entry and the three after it have no query placeholder, so passing them to
        /// string.Format with an argument returns the path unchanged.
        /// </summary>
        public const string GetOrderNotes = "api/GetOrderNotes";
        public const string GetOrderCalls = "api/GetOrderCalls";
        public const string GetAssemblyServiceItems = "api/GetAssemblyServiceItems";
        public const string GetAttachments = "api/GetAttachments";
    }
}
