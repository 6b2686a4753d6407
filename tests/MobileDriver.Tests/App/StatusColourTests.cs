/*
 * Runs OrderItemViewModel's AddressStatus and DeliveryTimeStatus through their colour converters
 * and checks the colour for each kind of order. An alpha of 0 is checked where an order gets no
 * tint.
 */
using System;
using MobileDriver.Infrastructure.Converters;
using MobileDriver.Models.Enums;
using MobileDriver.Models.Order;
using MobileDriver.ViewModels;
using Xamarin.Forms;
using Xunit;

namespace MobileDriver.Tests.App
{
    public class StatusColourTests
    {
        [Fact]
        public void Address_colour_puts_a_business_address_before_a_failed_geocode()
        {
            // A business address is green even without coordinates, while a plain order with none
            // is orange. A latitude with an approximate point is yellow. Both coordinates without
            // an approximate point give no tint.
            Assert.Equal(Color.FromHex("#d5fce2"), AddressColour(new OrderData { IsBusinessDeliveryAddress = true }));
            Assert.Equal(Color.FromHex("#fedcc0"), AddressColour(new OrderData()));
            Assert.Equal(Color.FromHex("#fdfec0"), AddressColour(new OrderData { DestinationLatitude = 40, HasApproxDestinationPoint = true }));
            Assert.Equal(0, AddressColour(new OrderData { DestinationLatitude = 40, DestinationLongitude = -75 }).A);
        }

        [Fact]
        public void Delivery_time_colour_follows_the_window_the_signer_and_the_time_stop()
        {
            // Dates are built from UtcNow as yyyy-MM-dd. Yesterday's window has ended, while
            // today's 00:00 to 23:59:59 window covers the present time.
            var today = DateTime.UtcNow.ToString("yyyy-MM-dd");
            var yesterday = DateTime.UtcNow.AddDays(-1).ToString("yyyy-MM-dd");

            Assert.Equal(Color.FromHex("#fafcca"), TimeColour(new OrderData { DeliveryDate = today, DeliveryStartTime = "00:00", DeliveryEndTime = "23:59:59" }));
            Assert.Equal(Color.FromHex("#cad4fc"), TimeColour(new OrderData { DeliveryDate = yesterday, DeliveryStartTime = "08:00", DeliveryEndTime = "10:00" }));
            // An end time of 00:00 on yesterday's date gives red instead of the blue of an
            // ordinary ended window. A signer with a time stop turns it cyan.
            Assert.Equal(Color.FromHex("#fccaca"), TimeColour(new OrderData { DeliveryDate = yesterday, DeliveryStartTime = "08:00", DeliveryEndTime = "00:00" }));
            Assert.Equal(Color.FromHex("#cafcfc"), TimeColour(new OrderData { DeliveryDate = yesterday, DeliveryStartTime = "08:00", DeliveryEndTime = "10:00", SignerName = "Ann", IsTimeStop = true }));
            Assert.Equal(0, TimeColour(new OrderData { DeliveryDate = "not a date" }).A);
            // An enum value with no colour makes the converter throw.
            Assert.Throws<ArgumentException>(() => new DeliveryTimeStatusToColorConverter().Convert((DeliveryTimeStatusEnum)99, typeof(Color), null, null));
        }

        private static Color AddressColour(OrderData order) =>
            (Color)new AddressStatusToColorConverter().Convert(new OrderItemViewModel(order).AddressStatus, typeof(Color), null, null);

        private static Color TimeColour(OrderData order) =>
            (Color)new DeliveryTimeStatusToColorConverter().Convert(new OrderItemViewModel(order).DeliveryTimeStatus, typeof(Color), null, null);
    }
}
