/*
 * Presents one order as display-ready properties for bound views: formatted strings, status flags,
 * and computed address and delivery-time statuses. All of these are read from, or written through,
 * the shared public Order field. The setters for out-for-delivery, arrival called, delivery
 * arrived and survey completed write into Order and then raise a property change so the UI
 * refreshes. Derived classes call the protected helpers to open native maps, dial a phone or push
 * the details page. Each helper sets IsBusy around its work.
 */
using NorbeVel.Mobile.Core.Infrastructure.Utils;
using NorbeVel.Mobile.Core.Resources;
using MobileDriver.Pages;
using MobileDriver.ViewModels.Base;
using Xamarin.Forms;
using NorbeVel.Mobile.Core;
using System;
using MobileDriver.Models.Enums;
using System.Collections.Generic;
using MobileDriver.Models.Order;

namespace MobileDriver.ViewModels
{
    /// <summary>
    /// Every getter reads Order when it is called, so replacing the Order field changes all values
    /// but raises no change notifications by itself.
    /// </summary>
    public class BaseOrderItemViewModel : BaseViewModel
    {
        /// <summary>
        /// Full Name
        /// </summary>
        public string FullName
        {
            get { return $"{Order.DestinationFirstName} {Order.DestinationLastName}"; }
        }

        /// <summary>
        /// Order ID
        /// </summary>
        public string OrderCode
        {
            get { return Order.OrderCode; }
        }

        /// <summary>
        /// Show only 15 characters
        /// </summary>
        public string Address
        {
            get
            {
                string address = Order.DestinationAddress1 ?? string.Empty;
                // For example, "1234 Long Street Apt 5" becomes "1234 Long Stree", and a null
                // address yields an empty string.
                return address.Length > 15 ? address.Substring(0, 15) : address;
            }
        }

        public string City
        {
            // A null city or province still leaves the comma and space in the result, for example
            // ", TX".
            get { return $"{Order.DestinationCity}, {Order.DestinationStateProvCode}"; }
        }

        public string StopNumber
        {
            get { return $"{NorbeVelAppsResources.Stop} #: {Order.StopNumber}"; }
        }

        public string DeliveryTime
        {
            get { return $"{Order.DeliveryStartTime} - {Order.DeliveryEndTime}"; }
        }

        public string TotalItems
        {
            get { return $"{NorbeVelAppsResources.Items}: {Order.TotalItems}"; }
        }

        public string TotalPackages
        {
            get { return $"{NorbeVelAppsResources.Packages}: {Order.TotalPackages}"; }
        }

        public bool IsTimeStop
        {
            get { return Order.IsTimeStop; }
        }

        public bool IsOutForDelivery
        {
            get { return Order.IsOutForDelivery; }
            set
            {
                Order.IsOutForDelivery = value;
                OnPropertyChanged(() => IsOutForDelivery);
            }
        }

        /// <summary>
        /// Flag for evaluation if proof of delivery was submitted
        /// </summary>
        public bool IsProofOfDeliverySubmitted
        {
            get { return Order.IsProofOfDeliverySubmitted; }
        }

        public bool IsArrivalCalled
        {
            get { return Order.IsArrivalCalled; }
            set
            {
                Order.IsArrivalCalled = value;
                OnPropertyChanged(() => IsArrivalCalled);
            }
        }

        public bool IsDeliveryArrived
        {
            get { return Order.IsDeliveryArrived; }
            set
            {
                Order.IsDeliveryArrived = value;
                OnPropertyChanged(() => IsDeliveryArrived);
            }
        }

        public bool IsSignatureEntered
        {
            get { return Order.IsSignatureEntered; }
        }

        public bool IsFailedOrder
        {
            get { return Order.IsFailedOrder; }
        }

        public bool IsCancelled
        {
            get { return Order.IsCancelled; }
        }

        public bool IsReturn
        {
            get { return Order.IsReturn; }
        }

        public bool IsReturnCollected
        {
            get { return Order.IsReturnCollected; }
        }

        public bool IsStoreOrWarehouseReturned
        {
            // True when either the returned-to-store flag or the returned-to-warehouse flag is
            // set.
            get { return Order.IsReturnedToStore || Order.IsReturnedToWarehouse ? true : false; }
        }

        public bool IsSurveyCompleted
        {
            get { return Order.IsSurveyCompleted; }
            set
            {
                Order.IsSurveyCompleted = value;
                OnPropertyChanged(() => IsSurveyCompleted);
            }
        }

        public AddressStatusEnum AddressStatus
        {
            get
            {
                // The checks run in order, so a business address wins even with zero coordinates.
                // Zero longitude and latitude together count as a failed geocode and take priority
                // over the approximate-point flag.
                if(Order.IsBusinessDeliveryAddress)
                {
                    return AddressStatusEnum.IsBusinessAddress;
                }
                else if(ZeroComparisonUtil.IsZero(Order.DestinationLongitude) && ZeroComparisonUtil.IsZero(Order.DestinationLatitude))
                {
                    return AddressStatusEnum.FailedGeocodeLocation;
                }
                else if (Order.HasApproxDestinationPoint)
                {
                    return AddressStatusEnum.ApproxGeocodeLocation;
                }
                else
                {
                    return AddressStatusEnum.Ok;
                }
            }
        }

        public DeliveryTimeStatusEnum DeliveryTimeStatus
        {
            get
            {
                // The current time is taken in UTC and compared directly against the parsed start
                // and end times.
                DateTime now = DateTime.UtcNow;
                DateTime deliveryStartTime = DateTimeUtil.Parse(Order.DeliveryDate, Order.DeliveryStartTime);
                DateTime deliveryEndTime = DateTimeUtil.Parse(Order.DeliveryDate, Order.DeliveryEndTime);

                // Timing statuses apply only when no signer name is recorded and both times
                // parsed. A MinValue result skips this block.
                if (string.IsNullOrEmpty(Order.SignerName) && deliveryStartTime != DateTime.MinValue && deliveryEndTime != DateTime.MinValue)
                {
                    // The comparisons are strict, so at exactly the start or end instant neither
                    // branch matches and the code falls through. Inside the window, an end time of
                    // "00:00" gives WithinDeliveryTime unless the order is cancelled. Any other
                    // end time gives DelayedDeliveryTime. A cancelled order ending at "00:00"
                    // falls through to the time-stop check.
                    if(deliveryStartTime < now && now < deliveryEndTime)
                    {
                        if (Order.DeliveryEndTime == "00:00" && !Order.IsCancelled)
                            return DeliveryTimeStatusEnum.WithinDeliveryTime;

                        if (Order.DeliveryEndTime != "00:00")
                            return DeliveryTimeStatusEnum.DelayedDeliveryTime;
                    }
                    else if (deliveryEndTime < now)
                    {
                        // Past the window, the "00:00" end time separates PastDeliveryTime from
                        // PastDelayedDeliveryTime.
                        if (Order.DeliveryEndTime == "00:00")
                            return DeliveryTimeStatusEnum.PastDeliveryTime;

                        return DeliveryTimeStatusEnum.PastDelayedDeliveryTime;
                    }
                }

                // This is reached when no timing status applied, for example for signed orders or
                // before the window opens.
                if(Order.IsTimeStop)
                    return DeliveryTimeStatusEnum.IsTimeStop;

                return DeliveryTimeStatusEnum.Ok;
            }
        }

        /// <summary>
        /// A public mutable field shared by every property. It starts as an empty OrderData so the
        /// getters have an object to read before real data is assigned.
        /// </summary>
        public OrderData Order = new OrderData();

        protected void OpenMap(string placeName, double latitude, double longitude)
        {
            // IsBusy is raised before the URI is built and cleared after the attempt. A failure to
            // open the URI shows a three-second error toast instead of propagating.
            IsBusy = true;
            var locationPoint = $"{latitude},{longitude}";
            // Arguments follow iOS, Android, Windows order; the place name is escaped, so a '#' or
            // '&' in it stays part of the query.
            var uri = Device.OnPlatform(
                $"http://maps.apple.com/maps?q={Uri.EscapeDataString(placeName)}&sll={locationPoint}",
                $"geo:{locationPoint}?q={Uri.EscapeDataString(placeName)}",
                $"bingmaps:?cp={locationPoint}&q={Uri.EscapeDataString(placeName)}");

            try
            {
                Device.OpenUri(new Uri(uri));
            }
            catch (Exception)
            {
                NorbeVelApp.Toasts.ShowToastAsync(NorbeVelAppsResources.UnableToOpenNativeMapsMessage, NorbeVel.Mobile.Core.Infrastructure.Notifications.NotificationType.Error, 3);
            }
            IsBusy = false;
        }

        protected void MakeCall(string phoneNumber, int orderId)
        {
            // The tracked OrderId comes from the bound Order, not from the method's orderId
            // argument.
            Microsoft.AppCenter.Analytics.Analytics.TrackEvent("MakeCall", new Dictionary<string, string>{{"OrderId", Order.OrderId.ToString() }});
            IsBusy = true;
            // The number is appended unchanged after a fixed +1 prefix, so it is expected without
            // a country code.
            var uri = $"tel:+1{phoneNumber}";
            try
            {
                Device.OpenUri(new Uri(uri));
            }
            catch (Exception)
            {
                NorbeVelApp.Toasts.ShowToastAsync(NorbeVelAppsResources.UnableToOpenNativePhoneMessage, NorbeVel.Mobile.Core.Infrastructure.Notifications.NotificationType.Error, 3);
            }
            IsBusy = false;
        }

        protected async void OpenOrderDetails(int orderId)
        {
            IsBusy = true;
            // Subscribers to "SelectedOrderChanged" receive the id before the details page is
            // pushed.
            MessagingCenter.Send<object, int>(this, "SelectedOrderChanged", orderId);
            // The continuation runs whether the push completes or faults, so the busy flag is
            // cleared in both cases. Awaiting the continuation does not rethrow a push fault.
            await NorbeVelApp.Navigation.PushAsync(new DetailsPage(orderId)).ContinueWith(task => IsBusy = false);
        }
    }
}
