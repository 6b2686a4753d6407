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
            api.Stop();
            Assert.Contains("NoConnectionPage", (await JobPhone.RunAsync("pick 1 2"))[0]);
            Assert.Contains("LoginPage", (await JobPhone.RunAsync("tap 1"))[0]);

            api.Start();
            Assert.Contains("MainMenuPage", (await JobPhone.LoginAsync())[0]);
            var screen = await JobPhone.RunAsync("pick 1 2");
            await JobPhone.StopAsync();

            Assert.Contains("MainMenuPage", screen[0]);
            Assert.Contains("   Label \"Total 2\"", screen);
        }
    }
}
