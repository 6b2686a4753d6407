/*
 * Checks a new MainMenuViewModel with no orders: TotalItems is 0, and the not-loaded, late and
 * complete progress values are each 1.
 */
using MobileDriver.ViewModels;
using Xunit;

namespace MobileDriver.Tests.App
{
    public class MainMenuViewModelTests
    {
        [Fact]
        public void With_no_orders_every_progress_bar_reads_full()
        {
            TestPhone.Start();

            var menu = new MainMenuViewModel();

            Assert.Equal(0, menu.TotalItems);
            Assert.Equal(1, menu.NotLoadedProgress);
            Assert.Equal(1, menu.LateProgress);
            Assert.Equal(1, menu.CompleteProgress);
        }
    }
}
