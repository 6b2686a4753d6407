/*
 * Drives the profile screen end to end through JobPhone text commands against an in-process
 * ApiServer, then checks the toasts, the update flag, the stored language and the server log. The
 * flag and language are read before StopAsync so they reflect the running app. The assertions come
 * after StopAsync, so a failed assert cannot leave the phone running.
 */
using System.Threading.Tasks;
using MobileDriver.Infrastructure.Helpers;
using Xamarin.Forms;
using Xunit;

namespace MobileDriver.Tests.Jobs
{
    /// <summary>
    /// Shares the Phone collection, so xUnit runs these tests one at a time against the static
    /// JobPhone and Settings.
    /// </summary>
    [Collection("Phone")]
    public class ProfileJobTests
    {
        [Fact]
        public async Task Saving_clears_the_update_demand_and_keeps_the_language_and_an_upload_shows_the_servers_image()
        {
            using var api = new ApiServer();
            await JobPhone.StartAsync(api);
            await JobPhone.LoginAsync();
            // Raised before Profile opens, so the assertion below proves that a successful save
            // resets it.
            Settings.Instance.ShouldUpdateProfile = true;
            var profile = await JobPhone.RunAsync("menu Profile");
            // A type command with nothing after the element number, followed by Save, must give
            // the empty-data warning checked on refused.
            await JobPhone.RunAsync($"type {JobPhone.Number(profile, "Entry: Marcus")}");
            var refused = await JobPhone.RunAsync($"tap {JobPhone.Number(profile, "Button \"Save\"")}");
            await JobPhone.RunAsync($"type {JobPhone.Number(profile, "Entry: Marcus")} Marc");
            // Picks item 1 of the language picker, which the test expects to be stored as "es".
            await JobPhone.RunAsync($"pick {JobPhone.Number(profile, "Picker: English")} 1");
            var saved = await JobPhone.RunAsync($"tap {JobPhone.Number(profile, "Button \"Save\"")}");
            // Gives the camera a photo before Upload Image is tapped, so the upload has an image
            // to send.
            await JobPhone.RunAsync("camera " + FailDeliveryJobTests.Photo());
            var uploaded = await JobPhone.RunAsync($"tap {JobPhone.Number(profile, "Upload Image")}");
            var shouldUpdateProfile = Settings.Instance.ShouldUpdateProfile;
            var language = Application.Current.Properties["Language"];
            await JobPhone.StopAsync();

            Assert.Contains("toast [Warning]: Please enter data.", refused);
            Assert.Contains("toast [Success]: Update successful", saved);
            Assert.False(shouldUpdateProfile);
            Assert.Equal("es", language);
            // Single, not Contains: only the second save may reach the server, not the refused
            // one.
            Assert.Single(api.Log, l => l.EndsWith("driver1: profile updated"));
            Assert.Contains(api.Log, l => l.Contains("driver1: profile image of "));
            Assert.Contains($"   Image \"{api.Url}/images/users/6f1c2a3e-0b5d-4c1e-9a51-0d7e2b1c0101?v=1\"", uploaded);
        }
    }
}
