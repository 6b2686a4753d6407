/*
 * Covers sign-in, with one test for a plain login and one for driver2's first login. The second
 * goes through the password rules and terms pages, switches the picker in Settings, and logs in
 * again with the old and then the new password. The first line of each returned screen names the
 * page on show, and the server log confirms the password change and the terms agreement.
 */
using System.Threading.Tasks;
using Xamarin.Forms;
using Xunit;

namespace MobileDriver.Tests.Jobs
{
    [Collection("Phone")]
    public class SignInJobTests
    {
        [Fact]
        public async Task RightCredentialsOpenTheMenu()
        {
            using var api = new ApiServer();
            await JobPhone.StartAsync(api);
            var screen = await JobPhone.LoginAsync();
            await JobPhone.StopAsync();
            // screen[0] holds the page name, so this checks where login landed rather than any
            // line on the screen.
            Assert.Contains("MainMenuPage", screen[0]);
        }

        [Fact]
        public async Task FirstLoginChangesThePasswordAgreesToTermsAndSandboxTurnsTheBarOrange()
        {
            using var api = new ApiServer();
            await JobPhone.StartAsync(api);
            // driver2's initial password leads to PasswordRulesPage instead of the menu.
            Assert.Contains("PasswordRulesPage", (await JobPhone.LoginAsync("driver2", "Welcome1!"))[0]);
            await JobPhone.RunAsync("tap 1");
            // Elements 1 and 2 take the new password and its confirmation, and tap 3 submits them.
            await JobPhone.RunAsync("type 1 NewPass1!");
            await JobPhone.RunAsync("type 2 NewPass1!");
            var screen = await JobPhone.RunAsync("tap 3");
            Assert.Contains("TermsPage", screen[0]);
            Assert.Contains("toast [Success]: Password has been successfully updated", screen);
            Assert.Contains("MainMenuPage", (await JobPhone.RunAsync("tap 1"))[0]);

            await JobPhone.RunAsync("menu Settings");
            // Picks item 1 in Settings, which the orange bar check below treats as the sandbox
            // choice.
            await JobPhone.RunAsync("pick 1 1");
            Assert.Contains("LoginPage", (await JobPhone.RunAsync("tap 2"))[0]);
            Assert.Equal(Color.Orange, ((NavigationPage)Application.Current.MainPage).BarBackgroundColor);
            // Once the picker has changed, the old password must be refused and only NewPass1!
            // accepted on the next line.
            Assert.Contains("toast [Warning]: Wrong login and/or password.", await JobPhone.LoginAsync("driver2", "Welcome1!"));
            screen = await JobPhone.LoginAsync("driver2", "NewPass1!");
            await JobPhone.StopAsync();

            Assert.Contains("MainMenuPage", screen[0]);
            Assert.Contains(api.Log, l => l.EndsWith("driver2: password changed"));
            Assert.Contains(api.Log, l => l.EndsWith("driver2: terms agreed: True"));
        }
    }
}
