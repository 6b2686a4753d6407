using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MobileDriver.Tests.Jobs;
using Xunit;

namespace MobileDriver.Tests.App
{
    /// <summary>
    /// The profile's values and the profile page's list choices (UserProfileViewModel), both ways,
    /// on the seed's driver1: codes, numbers and seconds by value, the route start time "07:00"
    /// by its hour.
    /// </summary>
    [Collection("Phone")]
    public class UserProfileChoicesTests
    {
        [Fact]
        public async Task The_saved_values_show_selected_and_new_choices_come_back_from_the_server()
        {
            using var api = new ApiServer();
            await JobPhone.StartAsync(api);
            await JobPhone.LoginAsync();
            var profile = await JobPhone.RunAsync("menu Profile");
            var shown = Selected(profile);
            var choices = new[] { ("New Jersey", 1), ("United States", 1), ("Eastern", 3), ("7 AM", 5), ("5000 lb", 3), ("1000 cu ft", 0), ("15 min", 0), ("30 min", 4) };
            foreach (var (choice, index) in choices)
            {
                await JobPhone.RunAsync($"pick {JobPhone.Number(profile, $"Picker: {choice} (")} {index}");
            }
            await JobPhone.RunAsync($"tap {JobPhone.Number(profile, "Button \"Save\"")}");
            await JobPhone.RunAsync("back");
            var reopened = Selected(await JobPhone.RunAsync("menu Profile"));
            await JobPhone.StopAsync();

            Assert.Equal(new[] { "New Jersey", "United States", "Eastern", "English", "7 AM", "5000 lb", "1000 cu ft", "15 min", "30 min" }, shown);
            Assert.Equal(new[] { "New York", "Canada", "Pacific", "English", "10 AM", "10000 lb", "500 cu ft", "5 min", "2 hours" }, reopened);
        }

        /// <summary>The choice each picker of the page shows, in order.</summary>
        private static List<string> Selected(IList<string> screen) =>
            screen.Where(l => l.Contains(" Picker: ")).Select(l => l.Substring(l.IndexOf(": ") + 2, l.LastIndexOf(" (") - l.IndexOf(": ") - 2)).ToList();
    }
}
