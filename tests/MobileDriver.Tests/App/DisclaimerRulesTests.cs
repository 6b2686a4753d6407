/*
 * Each test starts a fresh ApiServer and JobPhone, drives the phone with text commands such as
 * tap, pick and type, keeps the screen lines RunAsync returns, and stops the phone before
 * asserting on those lines and on the server's log. The Phone collection keeps these tests from
 * running in parallel with others in it, since they drive the static JobPhone.
 */
using System.Linq;
using System.Threading.Tasks;
using Android;
using MobileDriver.Tests.Jobs;
using Xunit;

namespace MobileDriver.Tests.App
{
    /// <summary>
    /// The disclaimer's rules (DisclaimerViewModel, DisclaimerNoteViewModel) on the seed's NV-241001,
    /// two packages: Sign needs both "No" answers, a "Yes" asks for a note, and the note records
    /// the packages delivered of the order's total.
    /// </summary>
    [Collection("Phone")]
    public class DisclaimerRulesTests
    {
        [Fact]
        public async Task Sign_needs_undamaged_and_complete_and_damage_or_missing_items_ask_for_a_note()
        {
            using var api = new ApiServer();
            await JobPhone.StartAsync(api);
            await CompleteDeliveryJobTests.SignatureActionAsync(await JobPhone.LoginAsync(), "NV-241001");
            // Screens are captured right after each tap and named for the answers then set; the
            // asserts below check that only the undamaged and complete pair enables Add Signature.
            var damaged = await JobPhone.RunAsync("tap 3");
            var damagedComplete = await JobPhone.RunAsync("tap 2");
            var undamagedComplete = await JobPhone.RunAsync("tap 4");
            var incomplete = await JobPhone.RunAsync("tap 1");
            var note = await JobPhone.RunAsync("tap 5");
            await JobPhone.RunAsync("pick 1 1");
            await JobPhone.RunAsync("type 2 One part missing");
            var signature = await JobPhone.RunAsync("tap 3");
            await JobPhone.StopAsync();

            foreach (var screen in new[] { damaged, damagedComplete, incomplete })
            {
                Assert.Contains(" 6 Button \"Add Signature\" (disabled)", screen);
                Assert.Contains("   Label \"Note is required\"", screen);
            }
            Assert.Contains(" 6 Button \"Add Signature\"", undamagedComplete);
            Assert.DoesNotContain(undamagedComplete, l => l.Contains("Note is required"));
            // Before any pick the picker shows 2, the order's two packages, among 12 choices.
            Assert.Contains(" 1 Picker: 2 (12 items: ", note.First(l => l.Contains("Picker")));
            Assert.Contains("SignaturePage", signature[0]);
            // The note text joins the picked count, the order's total and the typed words.
            Assert.Contains(api.Log, l => l.EndsWith("order 1001 CustomerNote 'Customer received 1 of 2 packages. One part missing' 0: accepted"));
        }

        [Fact]
        public async Task Without_a_position_the_answers_and_the_note_still_reach_the_server()
        {
            using var api = new ApiServer();
            await JobPhone.StartAsync(api);
            await JobPhone.LoginAsync();
            // The app's process starts anew, still signed in, with the phone's location unavailable.
            await JobPhone.StopAsync();
            // The phone is stopped before the GPS is removed, and the geolocation service is set
            // up again so the app sees no position; the restart then needs no login.
            Handset.Gps = null;
            global::MobileDriver.App.SetUpGeolocationService();
            await CompleteDeliveryJobTests.SignatureActionAsync(await Phone.Program.StartAsync(), "NV-241001");
            await JobPhone.RunAsync("tap 3");
            await JobPhone.RunAsync("tap 5");
            await JobPhone.RunAsync("type 2 Box crushed");
            var signature = await JobPhone.RunAsync("tap 3");
            await JobPhone.StopAsync();

            Assert.Contains("SignaturePage", signature[0]);
            Assert.Contains(api.Log, l => l.EndsWith("order 1001 OrderDamaged ' ' 0: accepted"));
            // The picker was left untouched here, so the note reports 2 of 2.
            Assert.Contains(api.Log, l => l.EndsWith("order 1001 CustomerNote 'Customer received 2 of 2 packages. Box crushed' 0: accepted"));
        }
    }
}
