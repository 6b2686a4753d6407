/*
 * Declares an internal set of asynchronous server calls, each returning a Task of a response model
 * such as BaseResponse or a typed OrderDataResponse. Calls that record an action on an order also
 * take a latitude and longitude. Login instead takes a Xamarin.Essentials Location. Images,
 * signatures and proof of delivery are passed as byte arrays.
 */
using System;
using System.Threading.Tasks;
using MobileDriver.Models;
using MobileDriver.Models.Enums;
using MobileDriver.Models.Order;
using MobileDriver.Models.ServerResponse;
using MobileDriver.Models.Survey;
using Xamarin.Essentials;

namespace MobileDriver.Services.Http
{
    interface IMobileRestClient
    {
        Task<LoginResponse> Login(string username, string password, Location position);

        Task<CountryDataResponse> GetCountryCodes();

        Task<StateProvinceDataResponse> GetStatesAndProvinces();

        Task<UserProfileResponse> GetUserProfile();

        Task<UserProfileResponse> UpdateUserProfile(UserProfileData data);

        Task<UserProfileResponse> UpdateTermsAgreed(bool isAgreed);

        Task<BaseResponse> UpdateUserProfileImage(byte[] imageData);

        Task<TotalOrdersInfoResponse> GetOrderInfo(DateTime deliveryDate);

        Task<OrderListResponse> GetOrderList(DateTime deliveryDate);

        Task<OrderInfoResponse> GetOrderDetail(int orderId);

        Task<SurveyResponse> GetSurvey(int orderId);

        Task<SurveyResponse> GetSurveyQuestions(int questionGroupId);

        Task<BaseResponse> SurveyQuestionUpdate(UpdateSurveyQuestionData data);

        /// <summary>
        /// When the caller omits message, it defaults to a single space rather than an empty
        /// string; FailDelivery uses the same default.
        /// </summary>
        Task<BaseResponse> UpdateOrderStatus(int orderId, OrderStatusEnum orderStatus, double lat, double lng, string message = " ");

        Task<BaseResponse> FailDelivery(int orderId, string reason, double lat, double lng, string message = " ");

        Task<OrderDataResponse<OrderNoteData>> GetOrderNotes(int orderId);

        Task<OrderDataResponse<OrderCallData>> GetOrderCalls(int orderId);

        Task<OrderDataResponse<OrderServiceItemsData>> GetOrderServiceItems(int orderID);

        Task<OrderDataResponse<OrderAttachmentData>> GetOrderAttachments(int orderID);
        
        /// <summary>
        /// In this generic form the caller supplies both the endpoint name and TDataType. The four
        /// calls above have the same shape, with those two fixed.
        /// </summary>
        Task<OrderDataResponse<TDataType>> GetOrderData<TDataType>(int orderID, string apiName);

        Task<BaseResponse> UpdateGpsLocation(double latitude, double longitude, double accuracy);

        /// <summary>
        /// Unlike EnterProofOfDelivery, this call also takes a menuAction string.
        /// </summary>
        Task<BaseResponse> EnterSignature(int orderId, string customerName, double lat, double lng, byte[] signature, string menuAction);

        Task<BaseResponse> EnterPhoto(int orderId, double lat, double lng, byte[] photo);

        Task<BaseResponse> EnterProofOfDelivery(int orderId, string customerName, double lat, double lng, byte[] proof);

        Task<ExceptionResponse> GetFailedReasons(int orderId);

        Task<AppVersionInfoResponse> GetAppVersionInfo();

        Task<GetOrderPackagePieceResponse> GetOrderPackagePiece(int orderId);
    }
}
