/*
 * Wraps one order's data as a list item: read-only properties turn the order's flags into a
 * display status, a return kind and an enabled state, and three commands act on the order. The
 * details command runs only when the item is not busy and the order is enabled, while the map and
 * call commands need only that it is not busy. Every property and command reads the Order set in
 * the constructor. The details and map actions log an analytics event with the order id before
 * handing off to inherited helpers.
 */
using System.Collections.Generic;
using System.Linq.Expressions;
using NorbeVel.Mobile.Core;
using NorbeVel.Mobile.Core.Infrastructure.Helpers;
using NorbeVel.Mobile.Core.Infrastructure.Utils;
using Microsoft.AppCenter.Analytics;
using MobileDriver.ViewModels.Base;
using MobileDriver.Models;
using MobileDriver.Models.ServerResponse;
using MobileDriver.Infrastructure.Helpers;
using MobileDriver.Pages;
using Xamarin.Forms;
using MobileDriver.Models.Enums;
using MobileDriver.Models.Order;
using MobileDriver.Services;
using NorbeVel.Mobile.Core.Resources;
using OrderData = MobileDriver.Models.Order.OrderData;

namespace MobileDriver.ViewModels
{
    public class OrderItemViewModel : BaseOrderItemViewModel
    {
        private readonly Xamarin.Forms.Command _detailsCommand;
        private readonly Xamarin.Forms.Command _makeCallCommand;
        private readonly Xamarin.Forms.Command _openMapCommand;

        public string PostalCode => Order.DestinationPostalCode;
        public string Phone => Order.DestinationPhone;

        public System.Windows.Input.ICommand DetailsCommand => _detailsCommand;
        public System.Windows.Input.ICommand OpenMapCommand => _openMapCommand;
        public System.Windows.Input.ICommand MakeCallCommand => _makeCallCommand;
        /// <summary>
        /// Checks run in priority order: failed wins over proof sent, which wins over signed, then
        /// cancelled and inactive. Reordering changes what an order with several flags shows.
        /// </summary>
        public OrderStatus OrderStatus
        {
            get
            {
                if (Order.IsFailedOrder)
                {
                    return OrderStatus.Failed;
                }
                if (Order.IsProofOfDeliverySubmitted)
                {
                    return OrderStatus.PhotoProofSent;
                }
                if (Order.IsSignatureEntered)
                {
                    return OrderStatus.CustomerSigned;
                }
                if (IsCancelled)
                {
                    return OrderStatus.Cancelled;
                }
                if (!IsEnabled)
                {
                    return OrderStatus.Inactive;
                }

                return OrderStatus.Active;
            }
        }

        /// <summary>
        /// Return is checked before exchange and merge, so an order flagged both return and
        /// exchange, the only failed kind IsEnabled keeps enabled, shows Return.
        /// </summary>
        public OrderReturnStatus OrderReturnStatus
        {
            get
            {
                if (Order.IsReturn)
                {
                    return OrderReturnStatus.Return;
                }
                if (Order.IsExchange)
                {
                    return OrderReturnStatus.Exchange;
                }
                if (Order.IsMerge)
                {
                    return OrderReturnStatus.Merge;
                }
                return OrderReturnStatus.None;
            }
        }

        public bool IsEnabled
        {
            get
            {
                var result = true;
                // Example: IsFailedOrder true with IsExchange and IsReturn both true gives
                // isExchangeAndReturn true, so the order stays enabled unless a cancelled or
                // returned flag is also set.
                var isExchangeAndReturn = Order.IsExchange && Order.IsReturn;
                // A failed order stays enabled only when it is both an exchange and a return;
                // cancelled or returned orders are always disabled.
                if ((Order.IsFailedOrder && !isExchangeAndReturn)
                    || Order.IsCancelled || Order.IsReturnedToStore || Order.IsReturnedToWarehouse)
                {
                    result = false;
                }
                return result;
            }
        }

        public OrderItemViewModel(OrderData orderData = null)
        {
            // A null argument gives an empty order, so the properties never dereference null.
            Order = orderData ?? new OrderData();
            _detailsCommand = new Xamarin.Forms.Command(() =>
            {
                Analytics.TrackEvent("OrderSelected", new Dictionary<string, string>
                {
                    {"OrderId", Order.OrderId.ToString()}
                });
                OpenOrderDetails(Order.OrderId);
            },
                () => !IsBusy && IsEnabled);

            _openMapCommand = new Xamarin.Forms.Command(
                OpenAddressMap,
                () => !IsBusy);

            _makeCallCommand = new Xamarin.Forms.Command(
                () => MakeCall(Phone, Order.OrderId),
                () => !IsBusy);
        }

        private void OpenAddressMap()
        {
            Analytics.TrackEvent("AddressMapOpened", new Dictionary<string, string>
                {
                    {"OrderId", Order.OrderId.ToString()}
                });

            // Parts are joined with single spaces, and a null part becomes an empty string, so a
            // missing city leaves two spaces in a row.
            var address = $"{Order.DestinationAddress1} {Order.DestinationCity} {Order.DestinationStateProvCode} {Order.DestinationPostalCode}";
            // Near-zero coordinates are forced to exactly 0, which OpenMap can treat as no
            // coordinates.
            var latitude = ZeroComparisonUtil.IsZero(Order.DestinationLatitude) ? 0 : Order.DestinationLatitude;
            var longitude = ZeroComparisonUtil.IsZero(Order.DestinationLongitude) ? 0 : Order.DestinationLongitude;

            OpenMap(address, latitude, longitude);
        }
    }
}
