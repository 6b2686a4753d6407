/*
 * Checks how the app behaves while its server is down, using one ApiServer that is stopped and
 * started again on the same port. The first test changes the date and opens the orders with no
 * server, then logs in and changes the date once it is back. The second test signs in and saves a
 * new password with no server, then again against a path that doesn't exist.
 */
using System.Threading.Tasks;
using Xunit;

namespace MobileDriver.Tests.Jobs
{
    [Collection("Phone")]
    public class LostConnectionJobTests
    {
        [Fact]
        public async Task WithTheServerDownAnotherDateOpensNoConnectionAndOnceBackLoginAndTheDateWork()
        {
            using var api = new ApiServer();
            await JobPhone.StartAsync(api);
            await JobPhone.LoginAsync();
            // After the server stops, choosing item 2 in picker 1 must open NoConnectionPage, and
            // its button must lead back to the login page.
            api.Stop();
            Assert.Contains("NoConnectionPage", (await JobPhone.RunAsync("pick 1 2"))[0]);
            Assert.Contains("LoginPage", (await JobPhone.RunAsync("tap 1"))[0]);

            // Start reuses the Port fixed at construction, so the address the phone was given
            // stays valid.
            api.Start();
            Assert.Contains("MainMenuPage", (await JobPhone.LoginAsync())[0]);
            var screen = await JobPhone.RunAsync("pick 1 2");
            // The date is loaded while the server runs, so the menu's counts come from it. Only
            // the following View Orders request meets the stopped server.
            api.Stop();
            var orders = await JobPhone.RunAsync($"tap {JobPhone.Number(screen, "Button \"View Orders\"")}");
            await JobPhone.StopAsync();

            Assert.Contains("MainMenuPage", screen[0]);
            Assert.Contains("   Label \"Total 2\"", screen);
            Assert.Contains("NoConnectionPage", orders[0]);
        }

        [Fact]
        public async Task WithTheServerDownSignInAndThePasswordChangeTellWhyAndStay()
        {
            using var api = new ApiServer();
            await JobPhone.StartAsync(api);
            api.Stop();
            // With no server, sign-in must stay on the login page and explain why in a warning
            // toast.
            var screen = await JobPhone.LoginAsync("driver2", "Welcome1!");
            Assert.Contains("LoginPage", screen[0]);
            Assert.Contains("toast [Warning]: Authorization failed. Server is not available.", screen);

            api.Start();
            // This account is expected to go through the password rules page first. Tapping 1
            // there goes on to the password change page.
            Assert.Contains("PasswordRulesPage", (await JobPhone.LoginAsync("driver2", "Welcome1!"))[0]);
            await JobPhone.RunAsync("tap 1");
            api.Stop();
            await JobPhone.RunAsync("type 1 NewPass1!");
            await JobPhone.RunAsync("type 2 NewPass1!");
            // The save with the server down must keep the change page and show the same
            // unavailable message.
            screen = await JobPhone.RunAsync("tap 3");
            // A server that answers the save with an error and no body.
            api.Start();
            // PointAt takes effect from the next request on. Tapping 3 again repeats the save
            // against a path the server doesn't serve.
            JobPhone.PointAt(api.Url + "/gone");
            var noBody = await JobPhone.RunAsync("tap 3");
            await JobPhone.StopAsync();

            Assert.Contains("PasswordChangePage", screen[0]);
            Assert.Contains(screen, l => l.Contains("Authorization failed. Server is not available."));
            Assert.Contains("PasswordChangePage", noBody[0]);
            // This message is checked as a label on the page, not as a toast, and it has no final
            // full stop.
            Assert.Contains(noBody, l => l.EndsWith("Label \"Server error. Please try again\""));
        }
    }
}
