using System.Threading.Tasks;
using MobileDriver.Tests.Jobs;
using Xunit;

namespace MobileDriver.Tests.App
{
    /// <summary>
    /// Which of the server's failed reasons each order sees (FailedViewModel), on the seed's
    /// orders: NV-241001 from the warehouse, NV-241002 from a store, NV-241005 a return.
    /// </summary>
    [Collection("Phone")]
    public class FailedReasonsTests
    {
        private const string Warehouse = "Warehouse Failure", NoDriver = "No Driver Or Truck Available",
            NotLoaded = "Not Loaded At Store", NotReady = "Not Ready For Pickup At Store", NotAtHome = "Not At Home",
            Attempted = "Attempted Could Not Deliver", Cancelled = "Cancelled While Driver Enroute", Refused = "Customer Refused Delivery";

        [Fact]
        public async Task Out_for_delivery_and_store_only_reasons_show_only_where_the_order_allows_them()
        {
            using var api = new ApiServer();
            await JobPhone.StartAsync(api);
            var menu = await JobPhone.LoginAsync();

            Assert.Equal(new[] { Warehouse, NoDriver }, await ReasonsAsync(menu, "NV-241001"));
            Assert.Equal(new[] { NotLoaded, Warehouse, NotReady, NoDriver }, await ReasonsAsync(menu, "NV-241002"));
            // A return that is not out for delivery is checked against the return flag.
            Assert.Equal(new[] { Attempted, Warehouse, NoDriver }, await ReasonsAsync(menu, "NV-241005"));

            menu = await JobPhone.RunAsync($"tap {JobPhone.Number(menu, "All Orders OFD")}");
            Assert.Equal(new[] { NotAtHome, Attempted, Cancelled, NotLoaded, Warehouse, NotReady, NoDriver, Refused }, await ReasonsAsync(menu, "NV-241002"));
            Assert.Equal(new[] { NotAtHome, Attempted, Cancelled, Warehouse, NoDriver, Refused }, await ReasonsAsync(menu, "NV-241005"));
            await JobPhone.StopAsync();
        }

        /// <summary>The reasons the order's fail page offers; the phone returns to the menu.</summary>
        private static async Task<string[]> ReasonsAsync(System.Collections.Generic.IList<string> menu, string orderCode)
        {
            var reasons = FailDeliveryJobTests.Reasons(await FailDeliveryJobTests.OpenFailOrderAsync(menu, orderCode));
            await JobPhone.RunAsync("back");
            await JobPhone.RunAsync("back");
            await JobPhone.RunAsync("back");
            return reasons.ToArray();
        }
    }
}
