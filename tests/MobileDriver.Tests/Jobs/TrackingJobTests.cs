/*
 * Feeds GPS fixes and waits to the tracking code and taps its notifications through JobPhone's
 * wait, gps and notify commands. Each fix is expected in the server log. The warehouse alert
 * (notification 0) and the near-order alert (notification 1) must open their pages and vanish once
 * opened. Logging out must stop uploads and, on Android 9, the notification with id 64. Two tests
 * set the static Android.OS.Build.VERSION.SdkInt and restore Q in finally, because the value would
 * otherwise leak into later tests in the Phone collection.
 */
using System.Linq;
using System.Threading.Tasks;
using Xunit;

namespace MobileDriver.Tests.Jobs
{
    [Collection("Phone")]
    public class TrackingJobTests
    {
        [Fact]
        public async Task PositionsReachTheServerAndTheGpsAlertsOpenTheirPagesUntilLogOut()
        {
            using var api = new ApiServer();
            await JobPhone.StartAsync(api);
            await JobPhone.LoginAsync();
            await JobPhone.RunAsync("wait 60");
            // The first fix must be logged as 40.75,-74.14 and raise the "not out for delivery"
            // notification 0.
            await JobPhone.RunAsync("gps 40.7500 -74.1400");
            var left = await JobPhone.RunAsync("wait 60");
            var orders = await JobPhone.RunAsync("notify 0 Update");
            var menu = await JobPhone.RunAsync("back");
            // Opens All Orders OFD before the next fix moves near the order at 40.7684,-74.1454.
            await JobPhone.RunAsync("tap " + JobPhone.Number(menu, "All Orders OFD"));
            await JobPhone.RunAsync("gps 40.7684 -74.1454");
            var near = await JobPhone.RunAsync("wait 60");
            var details = await JobPhone.RunAsync("notify 1 Update");
            await JobPhone.RunAsync("back");
            await JobPhone.RunAsync("menu Log out");
            // A fix after logout and a long wait follow, and no position with 40.8 may then appear
            // in the log.
            await JobPhone.RunAsync("gps 40.8000 -74.1400");
            await JobPhone.RunAsync("wait 300");
            await JobPhone.StopAsync();

            Assert.Contains(left, l => l.StartsWith("notification 0:") && l.Contains("not out for delivery"));
            Assert.Contains("ViewOrdersPage", orders[0]);
            Assert.Contains(near, l => l.StartsWith("notification 1:") && l.Contains("near the location of Order"));
            Assert.Contains("DetailsPage", details[0]);
            Assert.Contains("NV-241001", string.Join("\n", details));
            // Once notification 1 has been opened, it must be gone from the details screen.
            Assert.DoesNotContain(details, l => l.StartsWith("notification 1:"));
            // Holds the log's lock across the three checks so they see one list, as long as
            // writers take the same lock.
            lock (api.Log)
            {
                Assert.Contains(api.Log, l => l.EndsWith("position 40.75,-74.14 ±100"));
                Assert.Contains(api.Log, l => l.EndsWith("position 40.7684,-74.1454 ±100"));
                // 40.8000 is logged as 40.8, as 40.7500 became 40.75, so this matches only the fix
                // sent after logout.
                Assert.DoesNotContain(api.Log, l => l.Contains("position 40.8,"));
            }
        }

        [Fact]
        public async Task TheWarehouseAlertStillOpensTodaysOrdersAfterANearOrderAlert()
        {
            using var api = new ApiServer();
            await JobPhone.StartAsync(api);
            await JobPhone.LoginAsync();
            await JobPhone.RunAsync("wait 60");
            await JobPhone.RunAsync("gps 40.7500 -74.1400");
            var menu = await JobPhone.RunAsync("wait 60");
            await JobPhone.RunAsync("tap " + JobPhone.Number(menu, "All Orders OFD"));
            await JobPhone.RunAsync("gps 40.7684 -74.1454");
            await JobPhone.RunAsync("wait 60");
            // Notification 0 is still tapped after notification 1 has appeared, and only
            // notification 0 may disappear.
            var orders = await JobPhone.RunAsync("notify 0 Update");
            await JobPhone.StopAsync();

            Assert.Contains("ViewOrdersPage", orders[0]);
            Assert.DoesNotContain(orders, l => l.StartsWith("notification 0:"));
            Assert.Contains(orders, l => l.StartsWith("notification 1:"));
        }

        [Fact]
        public async Task BelowApi23TheWarehouseAlertOpensTodaysOrders()
        {
            // Casts the raw level 22 to BuildVersionCodes so the app takes its below-23 path.
            Android.OS.Build.VERSION.SdkInt = (Android.OS.BuildVersionCodes) 22;
            try
            {
                using var api = new ApiServer();
                await JobPhone.StartAsync(api);
                await JobPhone.LoginAsync();
                await JobPhone.RunAsync("wait 60");
                await JobPhone.RunAsync("gps 40.7500 -74.1400");
                await JobPhone.RunAsync("wait 60");
                var orders = await JobPhone.RunAsync("notify 0 Update");
                await JobPhone.StopAsync();

                Assert.Contains("ViewOrdersPage", orders[0]);
                Assert.DoesNotContain(orders, l => l.StartsWith("notification 0:"));
            }
            finally
            {
                // Restored even when an assert fails, so later tests run at Q again.
                Android.OS.Build.VERSION.SdkInt = Android.OS.BuildVersionCodes.Q;
            }
        }

        [Fact]
        public async Task OnAndroid9LogOutStopsTheLocationService()
        {
            // Level 28 is Android 9, the version named in the test.
            Android.OS.Build.VERSION.SdkInt = (Android.OS.BuildVersionCodes) 28;
            try
            {
                using var api = new ApiServer();
                await JobPhone.StartAsync(api);
                await JobPhone.LoginAsync();
                var tracking = await JobPhone.RunAsync("wait 60");
                var loggedOut = await JobPhone.RunAsync("menu Log out");
                await JobPhone.StopAsync();

                // The notification with id 64 must appear while tracking and be absent from the
                // screen once the driver has logged out.
                Assert.Contains(tracking, l => l.StartsWith("notification 64:"));
                Assert.DoesNotContain(loggedOut, l => l.StartsWith("notification 64:"));
            }
            finally
            {
                Android.OS.Build.VERSION.SdkInt = Android.OS.BuildVersionCodes.Q;
            }
        }
    }
}
