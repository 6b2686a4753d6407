using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using MobileDriver.Infrastructure.Helpers;
using MobileDriver.Models.Order;
using MobileDriver.ViewModels;
using NorbeVel.Mobile.Core.Services.Geolocation;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace MobileDriver.Services
{
    /// <summary>
    /// Turns the driver's positions into alerts, posted through INotifyService while the driver
    /// uses app notifications. Leaving the warehouse while some orders are not out for delivery
    /// posts "OFDWarehouseAlert"; coming within the driver's alert distance of an order that is out
    /// for delivery and not yet arrived posts "NearOrderAlert" for it, once per order. The
    /// warehouse, counts and orders are the ones the menu and the orders list loaded last.
    /// </summary>
    public class GPSAlertsService
    {
        private readonly HashSet<int> _alertedOrderIds = new HashSet<int>();
        private bool _wasAtWarehouse;

        public static string WarehouseLatitude { get; set; }
        public static string WarehouseLongitude { get; set; }
        public static OrdersInfoData OrdersInfo { get; set; }
        public static ObservableCollection<OrderItemViewModel> OrdersList { get; set; }

        /// <summary>
        /// The warehouse counts as left on the first position outside the alert distance after one
        /// inside it. At most one near-order alert is posted per position, since a new one replaces
        /// the one shown.
        /// </summary>
        public void CheckForLocationAlerts(Location position)
        {
            // The alert distance is in metres.
            if (!Settings.Instance.MobileUseAppNotification || !TryParse(Settings.Instance.DistanceForGeoAlert, out var alertDistance))
            {
                return;
            }

            if (TryParse(WarehouseLatitude, out var latitude) && TryParse(WarehouseLongitude, out var longitude))
            {
                var isAtWarehouse = IsNear(position, new Location(latitude, longitude), alertDistance);
                if (_wasAtWarehouse && !isAtWarehouse && OrdersInfo?.NotLoaded > 0)
                {
                    DependencyService.Get<INotifyService>().ShowNotify("OFDWarehouseAlert", null);
                }
                _wasAtWarehouse = isAtWarehouse;
            }

            var order = OrdersList?.Select(item => item.Order).FirstOrDefault(o =>
                o.IsOutForDelivery && !o.IsDeliveryArrived && !_alertedOrderIds.Contains(o.OrderId)
                && IsNear(position, new Location(o.DestinationLatitude, o.DestinationLongitude), alertDistance));
            if (order != null)
            {
                _alertedOrderIds.Add(order.OrderId);
                DependencyService.Get<INotifyService>().ShowNotify("NearOrderAlert", new object[]
                {
                    order.OrderCode, order.DestinationAddress1, order.DestinationAddress2, order.DestinationCity, order.OrderId
                });
            }
        }

        /// <summary>
        /// The distance of two equal points comes out as NaN, which counts as near.
        /// </summary>
        private static bool IsNear(Location position, Location target, double distanceInMetres)
        {
            return !(position.DistanceTo(target, UnitOfLength.Kilometers) * 1000 > distanceInMetres);
        }

        private static bool TryParse(string value, out double number)
        {
            return double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number);
        }
    }
}
