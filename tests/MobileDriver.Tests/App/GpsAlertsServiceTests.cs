/*
 * Drives GPSAlertsService.CheckForLocationAlerts with fixed positions and records each
 * notification it posts through a recording INotifyService. The constructor resets the service's
 * static warehouse point, order counts and order list, and the shared Settings, because those
 * statics outlive a single test. One test covers the alert for leaving the warehouse while orders
 * are not loaded. The other covers the alert for nearing an order that is out for delivery.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using MobileDriver.Infrastructure.Helpers;
using MobileDriver.Models.Order;
using MobileDriver.Services;
using MobileDriver.ViewModels;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xunit;

namespace MobileDriver.Tests.App
{
    public class GpsAlertsServiceTests
    {
        /// <summary>
        /// This point is 0.0005 degrees of latitude north of the warehouse point set in the
        /// constructor, about 56 m. The next point is 0.05 degrees north, about 5.6 km.
        /// </summary>
        private static readonly Location AtWarehouse = new Location(40.0005, -75.0);
        private static readonly Location AwayFromWarehouse = new Location(40.05, -75.0);
        /// <summary>
        /// xUnit builds a new instance for each test, so each test starts with an empty list that
        /// the registered RecordingNotifyService appends to.
        /// </summary>
        private readonly List<(string Type, object[] Info)> _posted = new List<(string, object[])>();

        public GpsAlertsServiceTests()
        {
            TestPhone.Start();
            DependencyService.RegisterSingleton<INotifyService>(new RecordingNotifyService(_posted));
            Settings.Instance.MobileUseAppNotification = true;
            Settings.Instance.DistanceForGeoAlert = "500";
            GPSAlertsService.WarehouseLatitude = "40.0";
            GPSAlertsService.WarehouseLongitude = "-75.0";
            GPSAlertsService.OrdersInfo = new OrdersInfoData { NotLoaded = 2 };
            GPSAlertsService.OrdersList = new ObservableCollection<OrderItemViewModel>();
        }

        [Fact]
        public void Leaving_the_warehouse_alerts_once_while_orders_are_not_out_for_delivery()
        {
            var service = new GPSAlertsService();
            // Being away before any check at the warehouse posts nothing, because the alert needs
            // a visit to the warehouse first. Two away checks after that visit give one alert, not
            // two.
            service.CheckForLocationAlerts(AwayFromWarehouse);
            Assert.Empty(_posted);

            service.CheckForLocationAlerts(AtWarehouse);
            Assert.Empty(_posted);
            service.CheckForLocationAlerts(AwayFromWarehouse);
            service.CheckForLocationAlerts(AwayFromWarehouse);
            Assert.Equal(new[] { "OFDWarehouseAlert" }, _posted.ConvertAll(alert => alert.Type));

            // With no orders left not loaded, leaving again posts nothing new, so the list keeps
            // only the earlier alert.
            GPSAlertsService.OrdersInfo = new OrdersInfoData { NotLoaded = 0 };
            service.CheckForLocationAlerts(AtWarehouse);
            service.CheckForLocationAlerts(AwayFromWarehouse);
            Assert.Single(_posted);
        }

        [Fact]
        public void Near_an_order_out_for_delivery_and_not_arrived_alerts_once_while_notifications_are_on()
        {
            // Only order 3 is out for delivery and not arrived. All three share one destination,
            // so the single alert shows which orders qualify.
            GPSAlertsService.OrdersList.Add(Order(1, isOutForDelivery: false, isArrived: false));
            GPSAlertsService.OrdersList.Add(Order(2, isOutForDelivery: true, isArrived: true));
            GPSAlertsService.OrdersList.Add(Order(3, isOutForDelivery: true, isArrived: false));
            var nearOrders = new Location(40.2003, -75.2);
            var service = new GPSAlertsService();

            Settings.Instance.MobileUseAppNotification = false;
            service.CheckForLocationAlerts(nearOrders);
            Assert.Empty(_posted);

            Settings.Instance.MobileUseAppNotification = true;
            // This point is 0.01 degrees north of the orders, about 1.1 km, and posts nothing.
            // nearOrders is 0.0003 degrees away, about 33 m.
            service.CheckForLocationAlerts(new Location(40.21, -75.2));
            Assert.Empty(_posted);
            service.CheckForLocationAlerts(nearOrders);
            service.CheckForLocationAlerts(nearOrders);

            var alert = Assert.Single(_posted);
            Assert.Equal("NearOrderAlert", alert.Type);
            // The alert carries the order code, both address lines, the city and the order id.
            Assert.Equal(new object[] { "C-3", "3 Main St", "Apt 3", "Springfield", 3 }, alert.Info);
        }

        private static OrderItemViewModel Order(int id, bool isOutForDelivery, bool isArrived) => new OrderItemViewModel(new OrderData
        {
            OrderId = id,
            OrderCode = $"C-{id}",
            DestinationAddress1 = $"{id} Main St",
            DestinationAddress2 = $"Apt {id}",
            DestinationCity = "Springfield",
            DestinationLatitude = 40.2,
            DestinationLongitude = -75.2,
            IsOutForDelivery = isOutForDelivery,
            IsDeliveryArrived = isArrived
        });

        private class RecordingNotifyService : INotifyService
        {
            private readonly List<(string, object[])> _posted;

            public RecordingNotifyService(List<(string, object[])> posted) => _posted = posted;

            public void ShowNotify(string notifyType, object[] additionalInfo) => _posted.Add((notifyType, additionalInfo));
        }
    }
}
