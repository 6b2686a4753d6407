/*
 * Checks an order's details page against a running ApiServer. The first test steps between orders
 * and performs several actions, each of which must be logged by the server and leave the action
 * list. The second lets another client update the order first, so the phone's update is refused.
 * The third fails a move to the next order and declines the late-arrival questions, and nothing
 * may change. The helpers open an order by its code, read the action picker's items, pick an
 * action by name, and build form bodies.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xunit;

namespace MobileDriver.Tests.Jobs
{
    [Collection("Phone")]
    public class OrderDetailsJobTests
    {
        [Fact]
        public async Task An_orders_details_walk_the_stops_and_each_action_is_recorded_and_leaves_the_list()
        {
            using var api = new ApiServer();
            await JobPhone.StartAsync(api);
            var orders = await JobPhone.RunAsync($"tap {JobPhone.Number(await JobPhone.LoginAsync(), "Button \"View Orders\"")}");
            var details = await OpenAsync(orders, "NV-241002");
            // Next and Prev must move to NV-241003 and back. Later picks reuse the numbers from
            // the details screen, which returning is expected to keep.
            var next = await JobPhone.RunAsync($"tap {JobPhone.Number(details, "Button \"Next\"")}");
            await JobPhone.RunAsync($"tap {JobPhone.Number(next, "Button \"Prev\"")}");
            // Each pick reads the action numbers from the previous result, because a performed
            // action leaves the list and the rest are renumbered.
            var outForDelivery = await PickAsync(details, "Mark Out For Delivery");
            var called = await PickAsync(outForDelivery, "Send Arrival Call");
            var arrived = await PickAsync(called, "Update Arrived");
            var calls = await PickAsync(arrived, "View Calls");
            await JobPhone.RunAsync("back");
            var help = await JobPhone.RunAsync("menu Help");
            await JobPhone.StopAsync();

            Assert.Contains("   Label \"NV-241002\" [#dddddd]", details);
            // EndsWith ignores each line's indentation and number, so only the label text must
            // match.
            foreach (var shown in new[] { "973-555-0151", "973-555-0152", "Stop #: 2", "120 lbs", "Items: 2", "Packages: 3", "25 Broad St" })
                Assert.Contains(details, l => l.EndsWith($"Label \"{shown}\""));
            Assert.Contains("   Label \"NV-241003\" [#dddddd]", next);
            // The next order offers a different action list, ending at item 7.
            Assert.EndsWith("6 View Services, 7 View Attachments", Actions(next));
            Assert.Contains("   Image \"out_for_delivery.png\"", outForDelivery);
            Assert.DoesNotContain("Mark Out For Delivery", Actions(outForDelivery));
            Assert.Contains("toast [Success]: Delivery arrived has been updated", arrived);
            Assert.DoesNotContain(arrived, l => l.StartsWith("dialog: "));
            // After arrival exactly these actions remain, in this order.
            Assert.Equal("0 Please Select, 1 Enter Signature, 2 Fail Order, 3 View Packages, 4 View Notes, 5 View Calls", Actions(arrived));
            Assert.Contains("     Label \"Customer confirmed the delivery window.\" [#ffffff]", calls);
            Assert.Contains("HelpPage", help[0]);
            Assert.Contains("   Label \"Out For Delivery\"", help);
            // Each of the three actions must produce one accepted line for order 1002 on the
            // server.
            Assert.Contains(api.Log, l => l.EndsWith("order 1002 OutForDelivery ' ' 0: accepted"));
            Assert.Contains(api.Log, l => l.EndsWith("order 1002 ArrivalCalled ' ' 15: accepted"));
            Assert.Contains(api.Log, l => l.EndsWith("order 1002 DeliveryArrived ' ' 0: accepted"));
        }

        [Fact]
        public async Task A_refused_update_says_so_and_keeps_the_action()
        {
            using var api = new ApiServer();
            await JobPhone.StartAsync(api);
            var orders = await JobPhone.RunAsync($"tap {JobPhone.Number(await JobPhone.LoginAsync(), "Button \"View Orders\"")}");
            var details = await OpenAsync(orders, "NV-241001");
            // The driver's other phone marks the order out for delivery first.
            using (var other = new HttpClient())
            {
                // The second client logs in with a form post as the same driver and reads the
                // session id from the JSON by pattern. If the pattern finds nothing, the header is
                // sent empty.
                var login = await (await other.PostAsync($"{api.Url}/api/Authorization", Form("UserName", "driver1", "Password", "Drive2024!"))).Content.ReadAsStringAsync();
                other.DefaultRequestHeaders.Add("sessionuid", Regex.Match(login, "\"sessionuid\":\"([^\"]+)\"").Groups[1].Value);
                // This marks the order out for delivery on the server while the phone's details
                // page still offers that action.
                await other.PostAsync($"{api.Url}/api/OrderStatusUpdate", Form("OrderId", "1001", "UpdateType", "OutForDelivery"));
            }
            var refused = await PickAsync(details, "Mark Out For Delivery");
            await JobPhone.StopAsync();

            Assert.Contains("toast [Failure]: Update failed", refused);
            // After the refusal the action must still be first in the list.
            Assert.StartsWith("0 Please Select, 1 Mark Out For Delivery,", Actions(refused));
            Assert.Contains(api.Log, l => l.EndsWith("order 1001 OutForDelivery ' ' 0: Order is already out for delivery."));
        }

        [Fact]
        public async Task A_failed_move_to_the_next_order_or_a_declined_question_leaves_the_order_and_its_actions_as_they_were()
        {
            using var api = new ApiServer();
            await JobPhone.StartAsync(api);
            var orders = await JobPhone.RunAsync($"tap {JobPhone.Number(await JobPhone.LoginAsync(), "Button \"View Orders\"")}");
            var details = await OpenAsync(orders, "NV-241001");
            // The next order's request reaches a path the server doesn't have: 404, no body.
            JobPhone.PointAt(api.Url + "/gone");
            // The request for the next order fails, so the phone must stay on NV-241001 and show
            // an error toast.
            var failedNext = await JobPhone.RunAsync($"tap {JobPhone.Number(details, "Button \"Next\"")}");
            // Restoring the address lets the following actions reach the server again.
            JobPhone.PointAt(api.Url);
            var called = await PickAsync(await PickAsync(failedNext, "Mark Out For Delivery"), "Send Arrival Call");
            var late = await PickAsync(called, "Update Arrived");
            // "no" declines the late-arrival question. Update Arrived is then picked again using
            // the numbers from late, which works only if declining left the list unchanged.
            await JobPhone.RunAsync("no");
            var lateAgain = await PickAsync(late, "Update Arrived");
            await JobPhone.RunAsync("no");
            await PickAsync(late, "Enter Signature");
            // Declining the signature question must also leave the order as it was, so picking it
            // again asks once more, and "yes" goes on to the disclaimer.
            await JobPhone.RunAsync("no");
            var signAgain = await PickAsync(late, "Enter Signature");
            var disclaimer = await JobPhone.RunAsync("yes");
            await JobPhone.StopAsync();

            Assert.Contains("toast [Error]: Server error. Please try again.", failedNext);
            Assert.Contains("   Label \"NV-241001\" [#dddddd]", failedNext);
            Assert.Contains(api.Log, l => l.EndsWith("order 1001 OutForDelivery ' ' 0: accepted"));
            Assert.Contains(late, l => l.StartsWith("dialog: This order will be updated as arrived late."));
            Assert.Contains(lateAgain, l => l.StartsWith("dialog: ") && l.Contains("Delivery Arrived"));
            Assert.Contains(signAgain, l => l.StartsWith("dialog: ") && l.Contains("Enter Signature"));
            Assert.Contains("DisclaimerPage", disclaimer[0]);
        }

        private static Task<IList<string>> OpenAsync(IList<string> orders, string code) =>
            JobPhone.RunAsync($"tap {JobPhone.Number(orders.Skip(orders.ToList().FindIndex(l => l.Contains($"\"{code}\"")) - 1).ToList(), "ContentView")}");

        private static string Actions(IList<string> screen) =>
            Regex.Match(screen.First(l => l.Contains("Picker \"I would like to\"")), @"items: (.*)\)").Groups[1].Value;

        private static Task<IList<string>> PickAsync(IList<string> screen, string action) =>
            JobPhone.RunAsync($"pick 1 {Regex.Match(Actions(screen), $@"(\d+) {action}").Groups[1].Value}");

        private static FormUrlEncodedContent Form(params string[] pairs) =>
            new FormUrlEncodedContent(Enumerable.Range(0, pairs.Length / 2).Select(i => new KeyValuePair<string, string>(pairs[2 * i], pairs[2 * i + 1])));
    }
}
