/*
 * Wraps the driver app's calls to its mobile REST API in typed async methods, each returning a
 * response object that carries an HTTP status code and, on success, the deserialized payload.
 * Every API call goes through the private GetAsync or PostAsync helpers. They choose the base
 * endpoint, attach the session header when a user is logged in, log the request and turn send
 * exceptions into synthetic status codes. Form and multipart posts format coordinates with the
 * app's default culture and add a SessionUid field when the user is logged in. LastLatLng is the
 * only state carried between calls, and only UpdateGpsLocation uses it.
 */
using LanguageExt;
using NorbeVel.Mobile.Core.Infrastructure.Extensions;
using NorbeVel.Mobile.Core.Infrastructure.Helpers;
using NorbeVel.Mobile.Core.Infrastructure.Logging;
using NorbeVel.Mobile.Core.Services.Json;
using NorbeVel.Mobile.Core.Services.Contracts;
using MobileDriver.Infrastructure.Helpers;
using MobileDriver.Models;
using MobileDriver.Models.Enums;
using MobileDriver.Models.Order;
using MobileDriver.Models.ServerResponse;
using MobileDriver.Models.Survey;
using Newtonsoft.Json;
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace MobileDriver.Services.Http
{
	/// <summary>
	/// Each public method follows one pattern: build the query or body, send it through GetAsync or
	/// PostAsync, then map a success status to OK with data, or copy the failure status with no
	/// data.
	/// </summary>
	internal class MobileRestClient : IMobileRestClient
	{
		/// <summary>
		/// Carries every API request made through GetAsync and PostAsync.
		/// </summary>
		private readonly HttpClient _apiClient;
		/// <summary>
		/// Used only by Login, to look up the device's public IP address when the network service
		/// reports none.
		/// </summary>
		private readonly HttpClient _generalClient;
		/// <summary>
		/// Request header that carries the session uid on every API call made while the user is
		/// logged in.
		/// </summary>
		private readonly string TokenHeaderName = "sessionuid";
		/// <summary>
		/// Holds the "lat:lng" key of the last position posted by UpdateGpsLocation. It starts
		/// empty, and any key holds a colon, so the first call always posts.
		/// </summary>
		public string LastLatLng = "";

		public MobileRestClient(HttpClient apiClient, HttpClient generalClient)
		{
			_apiClient = apiClient;
			_generalClient = generalClient;
		}

		/// <summary>
		/// Formats the coordinate with Constants.DefaultCulture instead of the device culture, so
		/// the decimal separator sent to the server does not change with the phone's locale.
		/// </summary>
		private string GetLatitudeForApi(Xamarin.Essentials.Location position)
		{
			return position.Latitude.ToString(new CultureInfo(Constants.DefaultCulture));
		}

		private string GetLongitudeForApi(Xamarin.Essentials.Location position)
		{
			return position.Longitude.ToString(new CultureInfo(Constants.DefaultCulture));
		}

		/// <summary>
		/// Posts credentials with device, network and location details as a form, and returns the
		/// deserialized login data on success.
		/// </summary>
		public async Task<LoginResponse> Login(string username, string password, Xamarin.Essentials.Location position)
		{
			string deviceId = DependencyService.Get<IDeviceInfoService>().DeviceId;
			string version = DependencyService.Get<IDeviceInfoService>().VersionNumber;
			string ipAddress = DependencyService.Get<INetworkInfoService>().IpAddress;
			try
			{
				// Only an empty address triggers the lookup. A public echo service is queried and
				// its JSON "Ip" field is read through IpResult.
				if (ipAddress == string.Empty)
				{
					HttpResponseMessage httpResponse = await _generalClient
						.GetAsync("https://api.ipify.org/?format=json");
					ipAddress = JsonConvert.DeserializeObject<IpResult>(await httpResponse.Content.ReadAsStringAsync()).Ip;
				}
			}
			catch (Exception)
			{
				// Any failure of the lookup, whether network, HTTP or JSON, falls back to this
				// placeholder address so login still proceeds.
				ipAddress = "0.0.0.0";
			}
			// Any platform other than Android is reported as "iOS".
			var osId = Xamarin.Forms.Device.RuntimePlatform == Xamarin.Forms.Device.Android
				? "And"
				: "iOS";
			// Spaces are removed from the version so the host identifier has none, e.g. device
			// "abc", Android, version "1.2 b" gives "abc-And-NorbeVelDriver1.2b".
			string hostId = $"{deviceId}-{osId}-NorbeVelDriver{version.Replace(" ", "")}";
			string latitudeForApi = GetLatitudeForApi(position);
			string longitudeForApi = GetLongitudeForApi(position);
			// The form field names, including their spelling, are what the server receives, so
			// they must not be changed on this side alone.
			var content = new FormUrlEncodedContent(new[]
			{
				new System.Collections.Generic.KeyValuePair<string, string>("UserName", username),
				new System.Collections.Generic.KeyValuePair<string, string>("Password", password),
				new System.Collections.Generic.KeyValuePair<string, string>("NetworkAddress", ipAddress),
				new System.Collections.Generic.KeyValuePair<string, string>("HostIdentifier", hostId),
				new System.Collections.Generic.KeyValuePair<string, string>("UserRoleName", "MobileDriver"),
				new System.Collections.Generic.KeyValuePair<string, string>("Latitude", latitudeForApi),
				new System.Collections.Generic.KeyValuePair<string, string>("Longtitude", longitudeForApi)
			});

			// Sent through PostAsync, so a failed send surfaces here as 503 or 408 rather than as
			// an exception.
			var response = await PostAsync(ApiConsts.Authorization, content);

			if (response.IsSuccessStatusCode)
			{
				// On success the status is set to OK explicitly, so other 2xx codes are reported
				// as OK too.
				UserLoginData userResponse = await JsonDeserializeService.DeserializeAsync<UserLoginData>(await response.Content.ReadAsStringAsync());

				return new LoginResponse
				{
					StatusCode = HttpStatusCode.OK,
					LoginData = userResponse
				};
			}
			else
			{
				return new LoginResponse
				{
					StatusCode = response.StatusCode
				};
			}
		}

		public async Task<CountryDataResponse> GetCountryCodes()
		{
			// Fetches the country list; the whole JSON array becomes Data.
			var response = await GetAsync(ApiConsts.GetCountries);

			if (response.IsSuccessStatusCode)
			{
				var countryData = await JsonDeserializeService.DeserializeAsync<System.Collections.Generic.List<CountryData>>(await response.Content.ReadAsStringAsync());

				return new CountryDataResponse
				{
					StatusCode = HttpStatusCode.OK,
					Data = countryData
				};
			}
			else
			{
				return new CountryDataResponse
				{
					StatusCode = response.StatusCode
				};
			}
		}

		public async Task<StateProvinceDataResponse> GetStatesAndProvinces()
		{
			// Same pattern as GetCountryCodes, for states and provinces.
			var response = await GetAsync(ApiConsts.GetStateProvs);

			if (response.IsSuccessStatusCode)
			{
				var stateProvinceData = await JsonDeserializeService
					.DeserializeAsync<System.Collections.Generic.List<StateProvinceData>>(await response.Content.ReadAsStringAsync());

				return new StateProvinceDataResponse
				{
					StatusCode = HttpStatusCode.OK,
					Data = stateProvinceData
				};
			}
			else
			{
				return new StateProvinceDataResponse
				{
					StatusCode = response.StatusCode
				};
			}
		}

		public async Task<UserProfileResponse> GetUserProfile()
		{
			// The server returns the profile as a JSON array, and only its first element is kept
			// as Data.
			var response = await GetAsync(ApiConsts.GetUserProfile);

			if (response.IsSuccessStatusCode)
			{
				var profileData = await JsonDeserializeService
					.DeserializeAsync<System.Collections.Generic.List<UserProfileData>>(await response.Content.ReadAsStringAsync());

				return new UserProfileResponse
				{
					StatusCode = HttpStatusCode.OK,
					Data = profileData[0]
				};
			}
			else
			{
				return new UserProfileResponse
				{
					StatusCode = response.StatusCode
				};
			}
		}

		public async Task<UserProfileResponse> UpdateUserProfile(UserProfileData data)
		{
			// The profile is sent as a JSON body wrapped in JsonContent. Only the status is read
			// back, never a body.
			var content = new JsonContent(data);
			var response = await PostAsync(ApiConsts.UserProfileUpdate, content);

			return new UserProfileResponse
			{
				StatusCode = response.IsSuccessStatusCode ? HttpStatusCode.OK : response.StatusCode
			};
		}

		public async Task<UserProfileResponse> UpdateTermsAgreed(bool isAgreed)
		{
			// The bare boolean is the whole JSON body.
			var content = new JsonContent(isAgreed);
			var response = await PostAsync(ApiConsts.UpdateHasTermsAgreed, content);

			return new UserProfileResponse
			{
				StatusCode = response.IsSuccessStatusCode ? HttpStatusCode.OK : response.StatusCode
			};
		}

		public async Task<BaseResponse> UpdateUserProfileImage(byte[] imageData)
		{
			var formData = new MultipartFormDataContent();

			// The image is sent as one multipart file part named "Photo", with a random GUID file
			// name so each upload has a distinct name.
			formData.Add(CreateFileContent(new MemoryStream(imageData), "Photo", $"{Guid.NewGuid()}.jpg", "image/jpg"));

			var response = await PostAsync(ApiConsts.UploadUserImage, formData);
			if (response.IsSuccessStatusCode)
			{
				return new BaseResponse
				{
					StatusCode = HttpStatusCode.OK
				};
			}
			else
			{
				return new BaseResponse
				{
					StatusCode = response.StatusCode
				};
			}
		}

		#region Orders List

		public async Task<TotalOrdersInfoResponse> GetOrderInfo(DateTime deliveryDate)
		{
			// The local date is converted to UTC and written in round-trip ("O") format before it
			// goes into the query string.
			string deliveryDateString = deliveryDate.ToUniversalTime().ToString("O");
			var response = await GetAsync($"api/GetOrderInfo?deliveryDate={deliveryDateString}");

			if (response.IsSuccessStatusCode)
			{
				OrdersInfoData ordersInfoData = await JsonDeserializeService
					.DeserializeAsync<OrdersInfoData>(await response.Content.ReadAsStringAsync());

				return new TotalOrdersInfoResponse
				{
					StatusCode = HttpStatusCode.OK,
					OrdersData = ordersInfoData
				};
			}
			else
			{
				return new TotalOrdersInfoResponse
				{
					StatusCode = response.StatusCode
				};
			}
		}

		public async Task<OrderListResponse> GetOrderList(DateTime deliveryDate)
		{
			string deliveryDateString = deliveryDate.ToUniversalTime().ToString("O");
			// Same date handling as GetOrderInfo; the response is a JSON array of orders.
			var getOrdersResponse = await GetAsync($"api/GetOrderList?deliveryDate={deliveryDateString}");

			if (getOrdersResponse.IsSuccessStatusCode)
			{
				System.Collections.Generic.List<OrderData> ordersData = await JsonDeserializeService
					.DeserializeAsync<System.Collections.Generic.List<OrderData>>(await getOrdersResponse.Content.ReadAsStringAsync());

				return new OrderListResponse
				{
					StatusCode = HttpStatusCode.OK,
					Orders = ordersData
				};
			}
			else
			{
				return new OrderListResponse
				{
					StatusCode = getOrdersResponse.StatusCode
				};
			}
		}

		public async Task<OrderInfoResponse> GetOrderDetail(int orderId)
		{
			// The order id goes into the query string. The response is one order object, not a
			// list.
			var getOrderFullInfoResponse = await GetAsync($"api/GetOrderDetail?orderId={orderId}");

			if (getOrderFullInfoResponse.IsSuccessStatusCode)
			{
				var orderDetail = await JsonDeserializeService
					.DeserializeAsync<OrderData>(await getOrderFullInfoResponse.Content.ReadAsStringAsync());

				return new OrderInfoResponse
				{
					StatusCode = HttpStatusCode.OK,
					OrderData = orderDetail
				};
			}
			else
			{
				return new OrderInfoResponse
				{
					StatusCode = getOrderFullInfoResponse.StatusCode
				};
			}
		}

		public async Task<SurveyResponse> GetSurvey(int orderId)
		{
			var getSurveyResponse = await GetAsync($"api/GetSurvey?orderId={orderId}");

			if (getSurveyResponse.IsSuccessStatusCode)
			{
				var surveyGroup = await JsonDeserializeService
					.DeserializeAsync<System.Collections.Generic.List<SurveyGroupData>>(await getSurveyResponse.Content.ReadAsStringAsync());

				// Only the first survey group is used. An empty array gives a null GroupData with
				// an OK status.
				return new SurveyResponse
				{
					StatusCode = HttpStatusCode.OK,
					GroupData = surveyGroup.Count > 0 ? surveyGroup[0] : null
				};
			}
			else
			{
				return new SurveyResponse
				{
					StatusCode = getSurveyResponse.StatusCode
				};
			}
		}

		public async Task<SurveyResponse> GetSurveyQuestions(int questionGroupId)
		{
			// Questions are fetched by group id, which callers can take from the GroupData that
			// GetSurvey returns.
			var getSurveyQuestionsResponse = await GetAsync($"api/GetSurveyQuestions?surveyQuestionGroupId={questionGroupId}");

			if (getSurveyQuestionsResponse.IsSuccessStatusCode)
			{
				var surveyQuestions = await JsonDeserializeService
					.DeserializeAsync<System.Collections.Generic.List<SurveyQuestionData>>(await getSurveyQuestionsResponse.Content.ReadAsStringAsync());

				return new SurveyResponse
				{
					StatusCode = HttpStatusCode.OK,
					QuestionData = surveyQuestions
				};
			}
			else
			{
				return new SurveyResponse
				{
					StatusCode = getSurveyQuestionsResponse.StatusCode
				};
			}
		}

		public async Task<BaseResponse> SurveyQuestionUpdate(UpdateSurveyQuestionData data)
		{
			// The update is posted as JSON, not as a form like the order status updates.
			var surveyQuestionUpdate = new JsonContent(data);

			var surveyQuestionUpdateResponse = await PostAsync(ApiConsts.SurveyQuestionUpdate, surveyQuestionUpdate);
			if (surveyQuestionUpdateResponse.IsSuccessStatusCode)
			{
				return new BaseResponse
				{
					StatusCode = HttpStatusCode.OK
				};
			}
			else
			{
				return new BaseResponse
				{
					StatusCode = surveyQuestionUpdateResponse.StatusCode
				};
			}
		}

		/// <summary>
		/// Posts a status change for an order as a form, with position and a UTC timestamp. The
		/// default message is a single space.
		/// </summary>
		public async Task<BaseResponse> UpdateOrderStatus(int orderId, OrderStatusEnum orderStatus, double lat, double lng, string message = " ")
		{
			// UpdateNumericValue is 15 only for ArrivalCalled and 0 for every other status.
			var numeric = 0;
			if (orderStatus == OrderStatusEnum.ArrivalCalled)
			{
				numeric = 15;
			}

			// For this status the caller's message is replaced by today's UTC date in the
			// culture's short date pattern ("d").
			if (orderStatus == OrderStatusEnum.OutForDeliveryAllFromWarehouse)
			{
				message = DateTime.UtcNow.ToString("d", new CultureInfo(Constants.DefaultCulture));
			}

			var latString = lat.ToString(new System.Globalization.CultureInfo(Constants.DefaultCulture));
			var lngString = lng.ToString(new System.Globalization.CultureInfo(Constants.DefaultCulture));
			// UpdateType is the enum member name ("G" format). ApplyIf gets the logged-in flag and
			// a function that appends a SessionUid pair, so that pair is tied to the same login
			// state as the header added in PostAsync.
			var content = new FormUrlEncodedContent(new System.Collections.Generic.KeyValuePair<string, string>[]
				{
					new System.Collections.Generic.KeyValuePair<string, string>("OrderId", orderId.ToString()),
					new System.Collections.Generic.KeyValuePair<string, string>("UpdateType", orderStatus.ToString("G")),
					new System.Collections.Generic.KeyValuePair<string, string>("UpdateTextValue", message),
					new System.Collections.Generic.KeyValuePair<string, string>("UpdateNumericValue", numeric.ToString()),
					new System.Collections.Generic.KeyValuePair<string, string>("Longitude", lngString),
					new System.Collections.Generic.KeyValuePair<string, string>("Latitude", latString),
					new System.Collections.Generic.KeyValuePair<string, string>("UpdatedDateTime", DateTime.UtcNow.ToString("O")),
				}
				.ApplyIf(App.UserService.UserIdentity.IsLoggedIn,
					x => { return x.AppendOne(new System.Collections.Generic.KeyValuePair<string, string>("SessionUid", App.UserService.UserIdentity.SessionUid)); }));

			var apiResponse = await PostAsync(ApiConsts.OrderStatusUpdate, content);

			if (apiResponse.IsSuccessStatusCode)
			{
				return new BaseResponse
				{
					StatusCode = HttpStatusCode.OK
				};
			}
			else
			{
				return new BaseResponse
				{
					StatusCode = apiResponse.StatusCode
				};
			}
		}

		/// <summary>
		/// Reports a failed delivery through the same endpoint as UpdateOrderStatus, with
		/// UpdateType fixed to FailedOrder.
		/// </summary>
		public async Task<BaseResponse> FailDelivery(int orderId, string reason, double lat, double lng, string message = " ")
		{
			var latString = lat.ToString(new System.Globalization.CultureInfo(Constants.DefaultCulture));
			var lngString = lng.ToString(new System.Globalization.CultureInfo(Constants.DefaultCulture));
			// The reason string is sent in the UpdateNumericValue field, and the message goes in
			// UpdateTextValue.
			var content = new FormUrlEncodedContent(new System.Collections.Generic.KeyValuePair<string, string>[]
				{
					new System.Collections.Generic.KeyValuePair<string, string>("OrderId", orderId.ToString()),
					new System.Collections.Generic.KeyValuePair<string, string>("UpdateTextValue", message),
					new System.Collections.Generic.KeyValuePair<string, string>("Longitude", lngString),
					new System.Collections.Generic.KeyValuePair<string, string>("Latitude", latString),
					new System.Collections.Generic.KeyValuePair<string, string>("UpdateType", OrderStatusEnum.FailedOrder.ToString("G")),
					new System.Collections.Generic.KeyValuePair<string, string>("UpdateNumericValue", reason),
					new System.Collections.Generic.KeyValuePair<string, string>("UpdatedDateTime", DateTime.UtcNow.ToString("O")),
				}
				.ApplyIf(App.UserService.UserIdentity.IsLoggedIn,
					x => { return x.AppendOne(new System.Collections.Generic.KeyValuePair<string, string>("SessionUid", App.UserService.UserIdentity.SessionUid)); }));

			var apiResponse = await PostAsync(ApiConsts.OrderStatusUpdate, content);

			if (apiResponse.IsSuccessStatusCode)
			{
				return new BaseResponse
				{
					StatusCode = HttpStatusCode.OK
				};
			}
			else
			{
				return new BaseResponse
				{
					StatusCode = apiResponse.StatusCode
				};
			}
		}

		/// <summary>
		/// This wrapper and the three after it differ only in the item type and the API name passed
		/// to GetOrderData.
		/// </summary>
		public async Task<OrderDataResponse<OrderNoteData>> GetOrderNotes(int orderId)
		{
			return await GetOrderData<OrderNoteData>(orderId, ApiConsts.GetOrderNotes);
		}

		public async Task<OrderDataResponse<OrderCallData>> GetOrderCalls(int orderId)
		{
			return await GetOrderData<OrderCallData>(orderId, ApiConsts.GetOrderCalls);
		}

		public async Task<OrderDataResponse<OrderServiceItemsData>> GetOrderServiceItems(int orderID)
		{
			return await GetOrderData<OrderServiceItemsData>(orderID, ApiConsts.GetAssemblyServiceItems);
		}

		public async Task<OrderDataResponse<OrderAttachmentData>> GetOrderAttachments(int orderID)
		{
			return await GetOrderData<OrderAttachmentData>(orderID, ApiConsts.GetAttachments);
		}

		/// <summary>
		/// Builds "{apiName}?orderId={id}" and deserializes the response as a JSON array of
		/// TDataType. For example, GetOrderNotes with order 42 requests the GetOrderNotes constant
		/// followed by "?orderId=42".
		/// </summary>
		public async Task<OrderDataResponse<TDataType>> GetOrderData<TDataType>(int orderID, string apiName)
		{
			var response = await GetAsync($"{apiName}?orderId={orderID}");

			if (response.IsSuccessStatusCode)
			{
				System.Collections.Generic.List<TDataType> orderData = await JsonDeserializeService
					.DeserializeAsync<System.Collections.Generic.List<TDataType>>(await response.Content.ReadAsStringAsync());

				return new OrderDataResponse<TDataType>
				{
					StatusCode = HttpStatusCode.OK,
					Data = orderData
				};
			}
			else
			{
				return new OrderDataResponse<TDataType>
				{
					StatusCode = response.StatusCode
				};
			}
		}

		#endregion

		/// <summary>
		/// Posts the driver's position, skipping the request when the position matches the last one
		/// sent.
		/// </summary>
		public async Task<BaseResponse> UpdateGpsLocation(double latitude, double longitude, double accuracy)
		{
			var latString = latitude.ToString(new System.Globalization.CultureInfo(Constants.DefaultCulture));
			var lngString = longitude.ToString(new System.Globalization.CultureInfo(Constants.DefaultCulture));

			// The key is built from the culture-formatted strings. With a dot separator, 12.5 and
			// 3.25 give "12.5:3.25". Accuracy is not part of the key, so a repeat position with a
			// different accuracy is still skipped.
			if (LastLatLng.Equals(latString + ":" + lngString))
			{
				// No request is made here. The returned response has no status set by this method.
				return new BaseResponse();
			}

			var accuracyString = accuracy.ToString(new System.Globalization.CultureInfo(Constants.DefaultCulture));
			var content = new FormUrlEncodedContent(new System.Collections.Generic.KeyValuePair<string, string>[]
				{
					new System.Collections.Generic.KeyValuePair<string, string>("Latitude", latString),
					new System.Collections.Generic.KeyValuePair<string, string>("Longitude", lngString),
					new System.Collections.Generic.KeyValuePair<string, string>("Accuracy", accuracyString),
					new System.Collections.Generic.KeyValuePair<string, string>("UserRoleName", "MobileDriver")
				}
				.ApplyIf(App.UserService.UserIdentity.IsLoggedIn,
					x => { return x.AppendOne(new System.Collections.Generic.KeyValuePair<string, string>("SessionUid", App.UserService.UserIdentity.SessionUid)); }));

			// The key is recorded once the post returns, whatever its status.
			var response = await PostAsync(ApiConsts.Gps, content);
			LastLatLng = latString + ":" + lngString;
			BaseResponse result;

			if (!response.IsSuccessStatusCode)
			{
				result = new BaseResponse();
				result.StatusCode = response.StatusCode;
				return result;
			}

			else
			{
				result = new BaseResponse();
				result.StatusCode = HttpStatusCode.OK;
				return result;
			}
		}

		/// <summary>
		/// Sends a signature update as multipart form data, with each field as its own string part
		/// and an optional PNG file part.
		/// </summary>
		public async Task<BaseResponse> EnterSignature(int orderId, string customerName, double lat, double lng, byte[] signature, string menuAction)
		{
			var latString = lat.ToString(new System.Globalization.CultureInfo(Constants.DefaultCulture));
			var lngString = lng.ToString(new System.Globalization.CultureInfo(Constants.DefaultCulture));
			// A non-empty menuAction replaces the default SignatureEntered update type.
			var updateType = !string.IsNullOrEmpty(menuAction) ? menuAction : OrderStatusEnum.SignatureEntered.ToString("G");

			var content = new MultipartFormDataContent();
			foreach (var param in new System.Collections.Generic.KeyValuePair<string, string>[]
				{
					new System.Collections.Generic.KeyValuePair<string, string>("OrderId", orderId.ToString()),
					new System.Collections.Generic.KeyValuePair<string, string>("UpdateType", updateType),
					new System.Collections.Generic.KeyValuePair<string, string>("UpdateTextValue", customerName),
					new System.Collections.Generic.KeyValuePair<string, string>("UpdateNumericValue", "0.0"),
					new System.Collections.Generic.KeyValuePair<string, string>("Longitude", lngString),
					new System.Collections.Generic.KeyValuePair<string, string>("Latitude", latString),
					new System.Collections.Generic.KeyValuePair<string, string>("UpdatedDateTime", DateTime.UtcNow.ToString("O")),
				}
				.ApplyIf(App.UserService.UserIdentity.IsLoggedIn,
					x => { return x.AppendOne(new System.Collections.Generic.KeyValuePair<string, string>("SessionUid", App.UserService.UserIdentity.SessionUid)); }))
			{
				// Part names are wrapped in double quotes to match the quoting CreateFileContent
				// uses for file parts.
				content.Add(new StringContent(param.Value), $"\"{param.Key}\"");
			}

			// A null signature sends the fields alone, without a file part.
			if (signature != null)
			{
				content.Add(CreateFileContent(new MemoryStream(signature), "Signature", "signature.png", "image/png"));
			}

			var response = await PostAsync(ApiConsts.SaveSignature, content);

			if (response.IsSuccessStatusCode)
			{
				return new BaseResponse
				{
					StatusCode = HttpStatusCode.OK
				};
			}
			else
			{
				return new BaseResponse
				{
					StatusCode = response.StatusCode
				};
			}
		}

		public async Task<BaseResponse> EnterPhoto(int orderId, double lat, double lng, byte[] photo)
		{
			var latString = lat.ToString(new System.Globalization.CultureInfo(Constants.DefaultCulture));
			var lngString = lng.ToString(new System.Globalization.CultureInfo(Constants.DefaultCulture));
			// Same multipart layout as EnterSignature, but with a fixed PhotoSent type and no
			// UpdateTextValue field.
			var updateType = OrderStatusEnum.PhotoSent.ToString("G");

			var content = new MultipartFormDataContent();
			foreach (var param in new System.Collections.Generic.KeyValuePair<string, string>[]
				{
					new System.Collections.Generic.KeyValuePair<string, string>("OrderId", orderId.ToString()),
					new System.Collections.Generic.KeyValuePair<string, string>("UpdateType", updateType),
					new System.Collections.Generic.KeyValuePair<string, string>("UpdateNumericValue", "0.0"),
					new System.Collections.Generic.KeyValuePair<string, string>("Longitude", lngString),
					new System.Collections.Generic.KeyValuePair<string, string>("Latitude", latString),
					new System.Collections.Generic.KeyValuePair<string, string>("UpdatedDateTime", DateTime.UtcNow.ToString("O")),
				}
				.ApplyIf(App.UserService.UserIdentity.IsLoggedIn,
					x => { return x.AppendOne(new System.Collections.Generic.KeyValuePair<string, string>("SessionUid", App.UserService.UserIdentity.SessionUid)); }))
			{
				content.Add(new StringContent(param.Value), $"\"{param.Key}\"");
			}

			// A null photo posts the fields with no file part.
			if (photo != null)
			{
				content.Add(CreateFileContent(new MemoryStream(photo), "Photo", "photo.png", "image/png"));
			}

			var response = await PostAsync(ApiConsts.EnterPhoto, content);

			if (response.IsSuccessStatusCode)
			{
				return new BaseResponse
				{
					StatusCode = HttpStatusCode.OK
				};
			}
			else
			{
				return new BaseResponse
				{
					StatusCode = response.StatusCode
				};
			}
		}

		public async Task<BaseResponse> EnterProofOfDelivery(int orderId, string customerName, double lat, double lng, byte[] proof)
		{
			// A null name becomes empty. StringContent is built for every field value in the loop
			// below.
			customerName ??= "";
			var latString = lat.ToString(new System.Globalization.CultureInfo(Constants.DefaultCulture));
			var lngString = lng.ToString(new System.Globalization.CultureInfo(Constants.DefaultCulture));
			var updateType = OrderStatusEnum.ProofOfDeliverySubmitted.ToString("G");

			var content = new MultipartFormDataContent();
			foreach (var param in new System.Collections.Generic.KeyValuePair<string, string>[]
				{
					new System.Collections.Generic.KeyValuePair<string, string>("OrderId", orderId.ToString()),
					new System.Collections.Generic.KeyValuePair<string, string>("UpdateType", updateType),
					new System.Collections.Generic.KeyValuePair<string, string>("UpdateTextValue", customerName),
					new System.Collections.Generic.KeyValuePair<string, string>("UpdateNumericValue", "0.0"),
					new System.Collections.Generic.KeyValuePair<string, string>("Longitude", lngString),
					new System.Collections.Generic.KeyValuePair<string, string>("Latitude", latString),
					new System.Collections.Generic.KeyValuePair<string, string>("UpdatedDateTime", DateTime.UtcNow.ToString("O")),
				}
				.ApplyIf(App.UserService.UserIdentity.IsLoggedIn,
					x => { return x.AppendOne(new System.Collections.Generic.KeyValuePair<string, string>("SessionUid", App.UserService.UserIdentity.SessionUid)); }))
			{
				content.Add(new StringContent(param.Value), $"\"{param.Key}\"");
			}

			if (proof != null)
			{
				// The proof image uses the same "Photo" part name and file name as EnterPhoto.
				content.Add(CreateFileContent(new MemoryStream(proof), "Photo", "photo.png", "image/png"));
			}

			var response = await PostAsync(ApiConsts.UploadProofOfDelivery, content);

			// A 409 Conflict is reported as OK, the same as a success status.
			if (response.IsSuccessStatusCode || response.StatusCode == HttpStatusCode.Conflict)
			{
				return new BaseResponse
				{
					StatusCode = HttpStatusCode.OK
				};
			}
			else
			{
				return new BaseResponse
				{
					StatusCode = response.StatusCode
				};
			}
		}

		public async Task<ExceptionResponse> GetFailedReasons(int orderId)
		{
			// Note the capitalised "OrderId" query key here. The response body is deserialized
			// straight into the ExceptionResponse that is returned.
			var response = await GetAsync($"api/GetFailedReasonItems?OrderId={orderId}");

			if (response.IsSuccessStatusCode)
			{
				var result = await JsonDeserializeService
					.DeserializeAsync<ExceptionResponse>(await response.Content.ReadAsStringAsync());

				result.StatusCode = HttpStatusCode.OK;
				return result;
			}
			else
			{
				// Unlike most methods here, any failure is reported as BadRequest, not as the real
				// status.
				return new ExceptionResponse
				{
					StatusCode = HttpStatusCode.BadRequest
				};
			}
		}

		public async Task<AppVersionInfoResponse> GetAppVersionInfo()
		{
			var response = await GetAsync(ApiConsts.GetMobileDriverAppVersionInfo);

			if (response.IsSuccessStatusCode)
			{
				var data = await JsonDeserializeService
					.DeserializeAsync<MobileAppVersionInfoData>(await response.Content.ReadAsStringAsync());

				return new AppVersionInfoResponse
				{
					Data = data,
					StatusCode = HttpStatusCode.OK
				};
			}
			else
			{
				// As with GetFailedReasons, every failure collapses to BadRequest.
				return new AppVersionInfoResponse
				{
					StatusCode = HttpStatusCode.BadRequest
				};
			}
		}

		public async Task<GetOrderPackagePieceResponse> GetOrderPackagePiece(int orderId)
		{
			// Returns the order's package pieces as a list; failures copy the real status.
			var response = await GetAsync($"api/GetOrderPackagePiece?orderId={orderId}");

			if (response.IsSuccessStatusCode)
			{
				var orderPackagePieces = await JsonDeserializeService
					.DeserializeAsync<System.Collections.Generic.List<OrderPackagePieceData>>(await response.Content.ReadAsStringAsync());

				return new GetOrderPackagePieceResponse
				{
					StatusCode = HttpStatusCode.OK,
					Data = orderPackagePieces
				};
			}
			else
			{
				return new GetOrderPackagePieceResponse
				{
					StatusCode = response.StatusCode
				};
			}
		}

		/// <summary>
		/// Builds a multipart file part. Name and file name are wrapped in literal double quotes,
		/// so "Photo" goes out as name="Photo" in the Content-Disposition header.
		/// </summary>
		private StreamContent CreateFileContent(Stream stream, string parameterName, string fileName, string contentType)
		{
			var fileContent = new StreamContent(stream);
			fileContent.Headers.ContentDisposition =
				new ContentDispositionHeaderValue("form-data")
				{
					Name = "\"" + parameterName + "\"",
					FileName = "\"" + fileName + "\""
				};
			fileContent.Headers.ContentType = new MediaTypeHeaderValue(contentType);

			return fileContent;
		}

		/// <summary>
		/// Every GET goes through here. The URL is the base endpoint plus the relative path, joined
		/// without a separator, so the base must end in a slash and paths must not start with one.
		/// </summary>
		private async Task<HttpResponseMessage> GetAsync(string requestUri)
		{
			try
			{
				// HttpProvider.ApiUrl wins whenever it is non-null. Otherwise a development
				// environment picks the staging endpoint and any other environment picks
				// production.
				var serviceEndpoint = HttpProvider.ApiUrl ?? (NorbeVel.Mobile.Core.NorbeVelApp.Environment.IsDevelopment()
				? "https://staging.driverapi.example/stg/webservices/MobileAPI/"
				: "https://mobile.driverapi.example/v1/webservices/MobileAPI/");
				var request = new HttpRequestMessage(HttpMethod.Get, serviceEndpoint + requestUri);

				// The session header is added only for a logged-in user, so calls made before
				// login go out without it.
				if (App.UserService.UserIdentity.IsLoggedIn)
				{
					request.Headers.Add(TokenHeaderName, App.UserService.UserIdentity.SessionUid);
				}

				var response = await _apiClient.SendAsync(request);
				// Only requests that get a response are logged. Exceptions skip the log.
				Requests.LogRequest(new LoggedRequest(requestUri, response.StatusCode));
				return response;
			}
			catch (HttpRequestException)
			{
				// Connection-level failures become a synthetic 503, so callers handle them as an
				// ordinary failure status.
				return new HttpResponseMessage(HttpStatusCode.ServiceUnavailable);
			}
			catch (TaskCanceledException)
			{
				// A timeout or cancellation becomes a synthetic 408.
				return new HttpResponseMessage(HttpStatusCode.RequestTimeout);
			}
			catch (Exception)
			{
				// Any other exception is also reported as 408, so no exception from building or
				// sending the request reaches callers.
				return new HttpResponseMessage(HttpStatusCode.RequestTimeout);
			}
		}

		/// <summary>
		/// The POST counterpart of GetAsync, with the same endpoint choice, session header, logging
		/// and exception-to-status mapping.
		/// </summary>
		private async Task<HttpResponseMessage> PostAsync(string requestUri, HttpContent content)
		{
			try
			{
				var serviceEndpoint = HttpProvider.ApiUrl ?? (NorbeVel.Mobile.Core.NorbeVelApp.Environment.IsDevelopment()
					? "https://staging.driverapi.example/stg/webservices/MobileAPI/"
					: "https://mobile.driverapi.example/v1/webservices/MobileAPI/");

				var request = new HttpRequestMessage(HttpMethod.Post, serviceEndpoint + requestUri);
				// The caller's content is attached unchanged. Form, JSON and multipart bodies all
				// pass through here.
				request.Content = content;

				if (App.UserService.UserIdentity.IsLoggedIn)
				{
					request.Headers.Add(TokenHeaderName, App.UserService.UserIdentity.SessionUid);
				}

				var response = await _apiClient.SendAsync(request);
				Requests.LogRequest(new LoggedRequest(requestUri, response.StatusCode));
				return response;
			}
			catch (HttpRequestException)
			{
				// Same mapping as GetAsync: 503 for request failures, 408 for cancellation and for
				// any other exception.
				return new HttpResponseMessage(HttpStatusCode.ServiceUnavailable);
			}
			catch (TaskCanceledException)
			{
				return new HttpResponseMessage(HttpStatusCode.RequestTimeout);
			}
			catch (Exception)
			{
				return new HttpResponseMessage(HttpStatusCode.RequestTimeout);
			}
		}
	}
}
