using System.Threading.Tasks;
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
            Assert.Contains("MainMenuPage", screen[0]);
        }
    }
}
