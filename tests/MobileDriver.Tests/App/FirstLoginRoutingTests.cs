/*
 * Checks which page the app opens on a restart. After driver2 logs in with the password change
 * still pending, a restart lands on LoginPage. After a normal login and stop, a restart lands on
 * MainMenuPage.
 */
using System.Threading.Tasks;
using MobileDriver.Tests.Jobs;
using Xunit;

namespace MobileDriver.Tests.App
{
    [Collection("Phone")]
    public class FirstLoginRoutingTests
    {
        [Fact]
        public async Task A_restart_skips_login_for_a_signed_in_driver_but_not_while_the_password_change_is_pending()
        {
            using var api = new ApiServer();
            await JobPhone.StartAsync(api);
            Assert.Contains("PasswordRulesPage", (await JobPhone.LoginAsync("driver2", "Welcome1!"))[0]);
            await JobPhone.StopAsync();
            Assert.Contains("LoginPage", (await Phone.Program.StartAsync())[0]);

            await JobPhone.LoginAsync();
            await JobPhone.StopAsync();
            var screen = await Phone.Program.StartAsync();
            await JobPhone.StopAsync();
            Assert.Contains("MainMenuPage", screen[0]);
        }
    }
}
