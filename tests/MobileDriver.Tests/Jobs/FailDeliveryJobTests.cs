/*
 * Fails delivery of order NV-241002 with a note, a reason and a photo, then checks the screens and
 * the server's log. OpenFailOrderAsync walks from the menu to the fail page. Reasons reads the
 * reason picker's items, so a reason is chosen by its text. Photo creates a PNG on disk for the
 * phone's camera.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using SkiaSharp;
using Xunit;

namespace MobileDriver.Tests.Jobs
{
    [Collection("Phone")]
    public class FailDeliveryJobTests
    {
        [Fact]
        public async Task A_failure_with_a_note_and_a_photo_reaches_the_server_and_todays_orders_show_it()
        {
            using var api = new ApiServer();
            await JobPhone.StartAsync(api);
            var fail = await OpenFailOrderAsync(await JobPhone.LoginAsync(), "NV-241002");
            // Submitting before any reason is chosen must be refused with an error toast.
            var refused = await JobPhone.RunAsync($"tap {JobPhone.Number(fail, "Submit")}");
            await JobPhone.RunAsync("type 1 Door locked");
            // The reason's position in Reasons is used as its picker number, which holds only when
            // items are numbered from 0 in order. A missing reason would give -1.
            await JobPhone.RunAsync($"pick {JobPhone.Number(fail, "Picker \"Please Select\"")} {Reasons(fail).IndexOf("Warehouse Failure")}");
            await JobPhone.RunAsync("camera " + Photo());
            // Control numbers come from the fail screen as first printed, so typing and picking
            // are expected not to renumber them.
            var taken = await JobPhone.RunAsync($"tap {JobPhone.Number(fail, "Take Photo")}");
            var orders = await JobPhone.RunAsync($"tap {JobPhone.Number(taken, "Submit")}");
            await JobPhone.StopAsync();

            Assert.Contains("toast [Error]: Please select the reason the order failed.", refused);
            Assert.Contains("   Image \"StreamImageSource\"", taken);
            Assert.Equal("== Orders (ViewOrdersPage) ==", orders[0]);
            Assert.Contains("toast [Success]: Failed order has been updated.", orders);
            // The joined lines run from the order's code up to the next line ending in " Row", so
            // the failed-delivery image must lie within that order's own row.
            Assert.Contains("Image \"failed_delivery.png\"", string.Join("\n", orders.SkipWhile(l => !l.Contains("NV-241002")).TakeWhile(l => !l.EndsWith(" Row"))));
            Assert.Contains(api.Log, l => l.Contains("driver1: order 1002 photo of "));
            // The note typed on the phone must reach the server together with the chosen reason's
            // value.
            Assert.Contains(api.Log, l => l.EndsWith("driver1: order 1002 FailedOrder 'Door locked' 35: accepted"));
        }

        /// <summary>From the menu: the day's orders, the order's details, then Fail Order in its action picker.</summary>
        internal static async Task<IList<string>> OpenFailOrderAsync(IList<string> menu, string orderCode)
        {
            var orders = await JobPhone.RunAsync($"tap {JobPhone.Number(menu, "Button \"View Orders\"")}");
            var code = orders.ToList().FindIndex(l => l.Contains($"\"{orderCode}\""));
            // Skipping to one line above the code's line makes the first ContentView found belong
            // to that order's row.
            var details = await JobPhone.RunAsync($"tap {JobPhone.Number(orders.Skip(code - 1).ToList(), "ContentView")}");
            var actions = details.First(l => l.Contains("Picker \"I would like to\""));
            // Unlike SignatureActionAsync, the picker's own number is looked up on the screen
            // rather than assumed to be 1.
            return await JobPhone.RunAsync($"pick {JobPhone.Number(details, "Picker \"I would like to\"")} {Regex.Match(actions, @"(\d+) Fail Order").Groups[1].Value}");
        }

        /// <summary>The reasons the fail page's picker offers, in order.</summary>
        internal static List<string> Reasons(IList<string> fail)
        {
            // The pattern captures everything after "items: " up to a closing parenthesis at the
            // end of the line. For example, "items: 0 Please Select, 1 Other)" gives "0 Please
            // Select, 1 Other".
            var items = Regex.Match(fail.First(l => l.Contains("Picker \"Please Select\"")), @"items: (.*)\)$").Groups[1].Value;
            // Each item drops its leading number and the first space, so "1 Other" becomes
            // "Other". The list index then equals the item's number.
            return items.Split(", ").Select(item => item.Substring(item.IndexOf(' ') + 1)).ToList();
        }

        /// <summary>A 900 by 1200 picture for the phone's camera.</summary>
        internal static string Photo()
        {
            // Each call uses a new temporary folder, so repeated calls never overwrite an earlier
            // photo.
            var path = Path.Combine(Directory.CreateTempSubdirectory().FullName, "photo.png");
            // The bitmap is encoded as PNG and written out. The using blocks release the bitmap,
            // the image and the encoded data before the path is returned.
            using (var bitmap = new SKBitmap(900, 1200))
            using (var image = SKImage.FromBitmap(bitmap))
            using (var data = image.Encode(SKEncodedImageFormat.Png, 100))
            {
                File.WriteAllBytes(path, data.ToArray());
            }
            return path;
        }
    }
}
