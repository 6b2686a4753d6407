/*
 * Marks all of the day's orders out for delivery from the main menu, then checks the menu counts,
 * the server log, the order rows and a call started from a row.
 */
using System.Linq;
using System.Threading.Tasks;
using Xunit;

namespace MobileDriver.Tests.Jobs
{
    [Collection("Phone")]
    public class OrdersJobTests
    {
        [Fact]
        public async Task AllOrdersOutForDeliveryChangesTheCountsAndTheDaysRows()
        {
            using var api = new ApiServer();
            await JobPhone.StartAsync(api);
            var menu = await JobPhone.LoginAsync();
            // Right after login, five orders are not yet out for delivery; the bulk action must
            // bring the count to 0.
            Assert.Contains("   Label \"Not Out For Delivery 5\"", menu);

            menu = await JobPhone.RunAsync($"tap {JobPhone.Number(menu, "All Orders OFD")}");
            var orders = await JobPhone.RunAsync($"tap {JobPhone.Number(menu, "Button \"View Orders\"")}");
            // Tapping a row's phone number must open a tel: link with the country code added in
            // front.
            var call = await JobPhone.RunAsync($"tap {JobPhone.Number(orders, "2015550141")}");
            await JobPhone.StopAsync();

            Assert.Contains("toast [Success]: All orders are marked as out for delivery.", menu);
            Assert.Contains("   Label \"Not Out For Delivery 0\"", menu);
            Assert.Contains(api.Log, l => l.Contains("driver1: 5 orders of ") && l.EndsWith(" out for delivery"));
            // Exactly five rows must show the out-for-delivery image, one per order counted on the
            // menu.
            Assert.Equal(5, orders.Count(l => l.Contains("Image \"out_for_delivery.png\"")));
            Assert.Contains("opened: tel:+12015550141", call);
        }
    }
}
