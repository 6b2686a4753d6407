/*
 * Drives the phone app through Phone.Program with text commands and asserts on the screen lines
 * each command returns. Each test first points Handset at a new temporary data folder, so the app
 * starts as on a first run. The app is then started, driven with RunAsync and stopped.
 * PhoneCollection turns off parallel runs for every class in the "Phone" collection.
 */
using System.IO;
using System.Threading.Tasks;
using Android;
using Xunit;

namespace MobileDriver.Tests.Droid
{
    /// <summary>
    /// The phone's tests share Xamarin.Forms' and the phone's statics, so they never run at once.
    /// </summary>
    [CollectionDefinition("Phone", DisableParallelization = true)]
    public class PhoneCollection
    {
    }

    /// <summary>
    /// Joining the "Phone" collection makes this class run one test at a time with every other
    /// class in that collection.
    /// </summary>
    [Collection("Phone")]
    public class MainActivityStartTests
    {
        [Fact]
        public async Task FirstStartAsksForLocationAndYesShowsTheLoginPage()
        {
            // A new empty folder means no saved state from earlier tests, which is why the
            // location permission dialog appears on start.
            Handset.DataFolder = Directory.CreateTempSubdirectory().FullName;

            var start = await Phone.Program.StartAsync();
            Assert.Contains(start, l => l.StartsWith("dialog: ") && l.Contains("ACCESS_FINE_LOCATION"));

            // "yes" answers the permission dialog. The returned lines begin with a header naming
            // the page, here with an empty title.
            var screen = await Phone.Program.RunAsync("yes");
            await Phone.Program.StopAsync();

            Assert.Equal("== (LoginPage) ==", screen[0]);
            Assert.Contains("menu: Settings", screen);
            // Each control line carries a number that later "tap N" commands use. Button 3 is the
            // Login button that the next test taps.
            Assert.Contains(" 1 Entry \"Username\":", screen);
            Assert.Contains(" 2 Entry \"Password\":", screen);
            Assert.Contains(" 3 Button \"Login\"", screen);
            Assert.DoesNotContain(screen, l => l.StartsWith("dialog: "));
            Assert.True(Handset.IsGranted(Manifest.Permission.AccessFineLocation));
        }

        [Fact]
        public async Task EveryEmptyLoginShowsItsWarningAfterManySounds()
        {
            Handset.DataFolder = Directory.CreateTempSubdirectory().FullName;
            await Phone.Program.StartAsync();
            await Phone.Program.RunAsync("yes");

            // The Login button is tapped 32 times with both fields empty, then once more. The last
            // screen must still carry the warning toast, so repeated taps must keep showing it.
            for (var i = 0; i < 32; i++)
                await Phone.Program.RunAsync("tap 3");
            var screen = await Phone.Program.RunAsync("tap 3");
            await Phone.Program.StopAsync();

            Assert.Contains("toast [Warning]: Please enter data.", screen);
        }
    }
}
