/*
 * Checks that SaveProfileCommand refuses a profile with a starred field missing. The profile is
 * filled in full, then one property is cleared by name through reflection. Save must show only the
 * "Please enter data." toast and leave IsBusy false.
 */
using System.Collections.Generic;
using Acr.UserDialogs;
using MobileDriver.Models;
using MobileDriver.ViewModels;
using Xunit;

namespace MobileDriver.Tests.App
{
    public class UserProfileRequiredFieldsTests
    {
        /// <summary>
        /// Each field the profile page stars, left empty (or blank) while the others are filled,
        /// makes Save warn and stop before the server. Saving a full profile is in ProfileJobTests.
        /// </summary>
        [Theory]
        [InlineData(nameof(UserProfileViewModel.FirstName), null)]
        [InlineData(nameof(UserProfileViewModel.LastName), " ")]
        [InlineData(nameof(UserProfileViewModel.Address1), "")]
        [InlineData(nameof(UserProfileViewModel.City), null)]
        [InlineData(nameof(UserProfileViewModel.PostalCode), null)]
        [InlineData(nameof(UserProfileViewModel.HomePhone), null)]
        [InlineData(nameof(UserProfileViewModel.MobilePhone), null)]
        [InlineData(nameof(UserProfileViewModel.SelectedState), null)]
        [InlineData(nameof(UserProfileViewModel.SelectedCountry), null)]
        public void Save_warns_while_a_starred_field_is_empty(string field, string value)
        {
            TestPhone.Start();
            var toasts = new List<string>();
            UserDialogs.Instance = new ServerResponseTests.RecordingDialogs(toasts);
            // Every starred field starts filled, so the cleared field is the only cause of the
            // warning.
            var profile = new UserProfileViewModel
            {
                FirstName = "Marcus", LastName = "Reed", Address1 = "14 Elm St", City = "Newark", PostalCode = "07104",
                HomePhone = "9735550101", MobilePhone = "9735550111",
                SelectedState = new DropDownItem { Text = "New Jersey", Value = "NJ" },
                SelectedCountry = new DropDownItem { Text = "United States", Value = "US" }
            };
            // Null, a space and an empty string all count as empty. For the two drop-downs, null
            // means no selection.
            typeof(UserProfileViewModel).GetProperty(field).SetValue(profile, value);

            profile.SaveProfileCommand.Execute(null);

            Assert.Equal(new[] { "Please enter data." }, toasts);
            // IsBusy being false shows the command stopped without leaving the view model marked
            // busy.
            Assert.False(profile.IsBusy);
        }
    }
}
