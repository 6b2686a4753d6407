/*
 * Completes delivery of order NV-241004 end to end. An ApiServer process is started and the phone
 * is pointed at it. The test logs in, takes the order to the signature disclaimer, signs, answers
 * the survey and uploads a proof photo. It then checks both the screens and the server's log
 * lines. ProofPhoto supplies the bytes written to the camera file, and the server is expected to
 * log the same byte count.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xunit;

namespace MobileDriver.Tests.Jobs
{
    [Collection("Phone")]
    public class CompleteDeliveryJobTests
    {
        [Fact]
        public async Task A_signed_delivery_takes_the_survey_and_uploads_its_proof()
        {
            // Disposing the ApiServer kills its process when the test ends, including when an
            // assertion fails.
            using var api = new ApiServer();
            await JobPhone.StartAsync(api);
            // The returned screen is the disclaimer page, where Add Signature is still disabled.
            var disclaimer = await SignatureActionAsync(await JobPhone.LoginAsync(), "NV-241004");
            // These two taps are expected to enable Add Signature, as the assertion on chosen
            // checks.
            await JobPhone.RunAsync("tap 2");
            var chosen = await JobPhone.RunAsync("tap 4");
            // Number looks up a control's number by its text on the current screen, because
            // numbers depend on the page's layout.
            var signature = await JobPhone.RunAsync($"tap {JobPhone.Number(chosen, "Add Signature")}");
            // "sign 1" draws on the signature control, "type 2" fills in the signer's name, and
            // tapping 3 saves. Saving leads to the survey's first of three questions.
            await JobPhone.RunAsync("sign 1");
            await JobPhone.RunAsync("type 2 Robert Chen");
            var survey = await JobPhone.RunAsync("tap 3");
            await JobPhone.RunAsync("tap 1");
            await JobPhone.RunAsync("tap 2");
            // The "4" answer button is looked up on a freshly printed screen, because the last two
            // taps changed the page.
            var thanks = await JobPhone.RunAsync($"tap {JobPhone.Number(await JobPhone.RunAsync("screen"), "Button \"4\"")}");
            await JobPhone.RunAsync($"tap {JobPhone.Number(thanks, "Submit Proof Of Delivery")}");
            // The photo goes into its own temporary folder. The "camera" command makes the phone's
            // camera return that file when tap 1 takes the picture.
            var photo = Path.Combine(Directory.CreateTempSubdirectory().FullName, "proof.png");
            File.WriteAllBytes(photo, ProofPhoto.Png);
            await JobPhone.RunAsync("camera " + photo);
            var taken = await JobPhone.RunAsync("tap 1");
            // The inner RunAsync taps Upload on the taken-photo screen. The outer one taps the
            // Order button on the screen that results, which leads back to the order's details.
            var order = await JobPhone.RunAsync($"tap {JobPhone.Number(await JobPhone.RunAsync($"tap {JobPhone.Number(taken, "Upload")}"), "Button \"Order\"")}");
            await JobPhone.StopAsync();

            Assert.Contains(" 6 Button \"Add Signature\" (disabled)", disclaimer);
            Assert.Contains(" 6 Button \"Add Signature\"", chosen);
            Assert.Contains("SignaturePage", signature[0]);
            Assert.Contains("toast [Success]: Customer signature has been saved.", survey);
            Assert.Contains("   Label \"1/3\"", survey);
            Assert.Contains("ThankSurveyPage", thanks[0]);
            Assert.Contains("   Image \"StreamImageSource\"", taken);
            Assert.Contains("DetailsPage", order[0]);
            Assert.Contains("   Image \"photo_sent.png\"", order);
            Assert.Contains("   Image \"survey_completed.png\"", order);
            // The pattern requires a byte count that starts with 1 to 9, so an empty, zero-byte
            // signature does not match.
            Assert.Contains(api.Log, l => Regex.IsMatch(l, @"order 1004 signature SignatureEntered by 'Robert Chen' \([1-9]\d* bytes\): accepted$"));
            Assert.Contains(api.Log, l => l.EndsWith("order 1004 survey question 103 answer 4: accepted, survey complete"));
            // The logged size must equal the PNG's length, so the proof must reach the server at
            // its full size.
            Assert.Contains(api.Log, l => l.EndsWith($"order 1004 proof of delivery of {ProofPhoto.Png.Length} bytes"));
        }

        /// <summary>
        /// From the menu: the order's details, Mark Out For Delivery, Skip Arrival Call, then Enter
        /// Signature (going on past a late delivery's question): the disclaimer page.
        /// </summary>
        internal static async Task<IList<string>> SignatureActionAsync(IList<string> menu, string orderCode)
        {
            var orders = await JobPhone.RunAsync($"tap {JobPhone.Number(menu, "Button \"View Orders\"")}");
            // FindIndex finds the line with the quoted code. Starting one line above it makes the
            // first ContentView found the one at or just before that order's row. If the code is
            // absent the index is -1, Skip(-2) skips nothing, and the first order's row would be
            // opened.
            var code = orders.ToList().FindIndex(l => l.Contains($"\"{orderCode}\""));
            var screen = await JobPhone.RunAsync($"tap {JobPhone.Number(orders.Skip(code - 1).ToList(), "ContentView")}");
            foreach (var action in new[] { "Mark Out For Delivery", "Skip Arrival Call", "Enter Signature" })
            {
                // The picker line is re-read from each new screen, because a performed action
                // leaves the list and the remaining items are renumbered.
                var actions = screen.First(l => l.Contains("Picker \"I would like to\""));
                // The pattern takes the number before the action's name, so "3 Enter Signature"
                // gives "3", and "pick 1" selects it in picker 1.
                screen = await JobPhone.RunAsync($"pick 1 {Regex.Match(actions, $@"(\d+) {action}").Groups[1].Value}");
            }
            // A late delivery shows a question first. Answering "yes" goes on to the disclaimer;
            // otherwise the current screen already is the disclaimer.
            return screen.Any(l => l.StartsWith("dialog: ")) ? await JobPhone.RunAsync("yes") : screen;
        }
    }

    internal static class ProofPhoto
    {
        /// <summary>A 1 by 1 PNG picture.</summary>
        public static readonly byte[] Png = System.Convert.FromBase64String(
            "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAIAAACQd1PeAAAADElEQVR4nGM4IScHAAK2AQU0pnWqAAAAAElFTkSuQmCC");
    }
}
