/*
 * Backs the driver profile page. InitializeAsync fills the choice lists first, raises change
 * notices for every property, then fetches the profile and maps it onto the bindable fields and
 * selected items. Saving runs the reverse mapping into the UserProfileData instance kept in
 * _profile and sends it; the callback passed to ProcessServerResponseAsync then stores the chosen
 * language in the app properties and rebuilds the captions. Uploading sends a photo, then fetches
 * the profile again so the image address shown is the server's. Both commands set IsBusy and hold
 * a loading handle from NorbeVelApp.LoadingService while their request runs.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using NorbeVel.Mobile.Core;
using NorbeVel.Mobile.Core.Infrastructure.Navigation;
using NorbeVel.Mobile.Core.Infrastructure.Notifications;
using NorbeVel.Mobile.Core.Resources;
using MobileDriver.Infrastructure.Helpers;
using MobileDriver.Models;
using MobileDriver.Services;
using MobileDriver.ViewModels.Base;
using Plugin.Media;
using Plugin.Media.Abstractions;
using Xamarin.Forms;

namespace MobileDriver.ViewModels
{
    /// <summary>
    /// The driver's profile: loaded from the server with its choice lists (states and countries
    /// from the server, the others from Files/UserProfile.json), saved back after the required
    /// fields are checked, and its image replaced by a camera photo.
    /// </summary>
    public class UserProfileViewModel : BaseViewModel, IInitializationRequiringViewModel
    {
        /// <summary>
        /// Starts as an empty instance so ReadProfile has an object to fill even when no profile
        /// has been shown. ShowProfile replaces it with the loaded one, and ReadProfile writes into
        /// that same instance.
        /// </summary>
        private UserProfileData _profile = new UserProfileData();
        private string[] _language;
        private string _firstName;
        private string _lastName;
        private string _address1;
        private string _address2;
        private string _city;
        private string _postalCode;
        private string _homePhone;
        private string _mobilePhone;
        private string _email;
        private bool _isNotificate;
        private DropDownItem _selectedState;
        private DropDownItem _selectedCountry;
        private DropDownItem _selectedTimeZone;
        private DropDownItem _selectedLanguage;
        private DropDownItem _selectedRouteStartTime;
        private DropDownItem _selectedMaxWeight;
        private DropDownItem _selectedMaxVolume;
        private DropDownItem _selectedAverageDeliveryTime;
        private DropDownItem _selectedAverageServiceTime;
        private ImageSource _profileImage;

        public UserProfileViewModel()
        {
            // Runs before the commands are built, so Language already holds captions when the page
            // first binds.
            UpdateLanguage();
            // The CanExecute lambda reads IsBusy at the moment it is asked, so both commands
            // report false while a request is running.
            SaveProfileCommand = new Command(async () => await SaveProfileAsync(), () => !IsBusy);
            UploadImageCommand = new Command(async () => await UploadImageAsync(), () => !IsBusy);
        }

        /// <summary>
        /// Captions in the order the page binds them: 0 name, 1 address, 2 language, 3 route start
        /// time, 4 max load weight, 5 max load volume, 6 and 7 average delivery and service times,
        /// 8 save, 9 upload image, 10 the title, 11 app notifications.
        /// </summary>
        public string[] Language
        {
            get => _language;
            set
            {
                _language = value;
                OnPropertyChanged(nameof(Language));
            }
        }

        public string FirstName { get => _firstName; set { _firstName = value; OnPropertyChanged(nameof(FirstName)); } }
        public string LastName { get => _lastName; set { _lastName = value; OnPropertyChanged(nameof(LastName)); } }
        public string Address1 { get => _address1; set { _address1 = value; OnPropertyChanged(nameof(Address1)); } }
        public string Address2 { get => _address2; set { _address2 = value; OnPropertyChanged(nameof(Address2)); } }
        public string City { get => _city; set { _city = value; OnPropertyChanged(nameof(City)); } }
        public string PostalCode { get => _postalCode; set { _postalCode = value; OnPropertyChanged(nameof(PostalCode)); } }
        public string HomePhone { get => _homePhone; set { _homePhone = value; OnPropertyChanged(nameof(HomePhone)); } }
        public string MobilePhone { get => _mobilePhone; set { _mobilePhone = value; OnPropertyChanged(nameof(MobilePhone)); } }
        public string Email { get => _email; set { _email = value; OnPropertyChanged(nameof(Email)); } }
        public bool IsNotificate { get => _isNotificate; set { _isNotificate = value; OnPropertyChanged(nameof(IsNotificate)); } }

        /// <summary>
        /// These lists have private auto-setters that raise no change notice, so InitializeAsync
        /// calls OnAllPropertiesChanged after filling them.
        /// </summary>
        public List<DropDownItem> StatesAndProvinces { get; private set; }
        public List<DropDownItem> Countries { get; private set; }
        public List<DropDownItem> TimeZoneCodes { get; private set; }
        public List<DropDownItem> Languages { get; private set; }
        public List<DropDownItem> RouteStartTimes { get; private set; }
        public List<DropDownItem> MaxLoadWeights { get; private set; }
        public List<DropDownItem> MaxLoadVolumes { get; private set; }
        public List<DropDownItem> AverageDeliveryTimes { get; private set; }
        public List<DropDownItem> AverageServiceTimes { get; private set; }

        public DropDownItem SelectedState { get => _selectedState; set { _selectedState = value; OnPropertyChanged(nameof(SelectedState)); } }
        public DropDownItem SelectedCountry { get => _selectedCountry; set { _selectedCountry = value; OnPropertyChanged(nameof(SelectedCountry)); } }
        public DropDownItem SelectedTimeZone { get => _selectedTimeZone; set { _selectedTimeZone = value; OnPropertyChanged(nameof(SelectedTimeZone)); } }
        public DropDownItem SelectedLanguage { get => _selectedLanguage; set { _selectedLanguage = value; OnPropertyChanged(nameof(SelectedLanguage)); } }
        public DropDownItem SelectedRouteStartTime { get => _selectedRouteStartTime; set { _selectedRouteStartTime = value; OnPropertyChanged(nameof(SelectedRouteStartTime)); } }
        public DropDownItem SelectedMaxWeight { get => _selectedMaxWeight; set { _selectedMaxWeight = value; OnPropertyChanged(nameof(SelectedMaxWeight)); } }
        public DropDownItem SelectedMaxVolume { get => _selectedMaxVolume; set { _selectedMaxVolume = value; OnPropertyChanged(nameof(SelectedMaxVolume)); } }
        public DropDownItem SelectedAverageDeliveryTime { get => _selectedAverageDeliveryTime; set { _selectedAverageDeliveryTime = value; OnPropertyChanged(nameof(SelectedAverageDeliveryTime)); } }
        public DropDownItem SelectedAverageServiceTime { get => _selectedAverageServiceTime; set { _selectedAverageServiceTime = value; OnPropertyChanged(nameof(SelectedAverageServiceTime)); } }

        public ImageSource ProfileImage
        {
            get => _profileImage;
            set
            {
                _profileImage = value;
                OnPropertyChanged(nameof(ProfileImage));
            }
        }

        public ICommand SaveProfileCommand { get; }

        public ICommand UploadImageCommand { get; }

        private void UpdateLanguage()
        {
            // Called first so the resource lookups below happen after it.
            App.SetCulture();
            Language = new[]
            {
                NorbeVelAppsResources.NameField,
                NorbeVelAppsResources.AddressField,
                NorbeVelAppsResources.LanguageField,
                NorbeVelAppsResources.RouteStartTimeField,
                NorbeVelAppsResources.MaxLoadWeightField,
                NorbeVelAppsResources.MaxLoadVolumeField,
                NorbeVelAppsResources.AverageDeliveryTimeField,
                NorbeVelAppsResources.AverageServiceTimeField,
                NorbeVelAppsResources.Save,
                NorbeVelAppsResources.UploadImageField,
                NorbeVelAppsResources.ProfileTitle,
                NorbeVelAppsResources.UseAppNotificationField
            };
        }

        private async Task LoadListsAsync()
        {
            // The loader's lists are filled only when IsLoaded is false, so later initialisations
            // reuse what it already holds.
            if (!UserProfileDataLoader.IsLoaded)
            {
                UserProfileDataLoader.LoadProfileData();
            }
            TimeZoneCodes = UserProfileDataLoader.TimeZoneCodes;
            Languages = UserProfileDataLoader.Languages;
            RouteStartTimes = UserProfileDataLoader.RouteStartTimes;
            MaxLoadWeights = UserProfileDataLoader.MaxLoadWeights;
            MaxLoadVolumes = UserProfileDataLoader.MaxLoadVolumes;
            AverageDeliveryTimes = UserProfileDataLoader.AverageDeliveryTimes;
            AverageServiceTimes = UserProfileDataLoader.AverageServiceTimes;

            // Countries and states are fetched on every load. The mapping goes to
            // ProcessServerResponse with the status code. If the mapping does not run, the list
            // keeps its earlier value, which is null on the first load, and Find then returns null
            // for it.
            var countries = await HttpProvider.RestClient.GetCountryCodes();
            ProcessServerResponse(countries.StatusCode, () =>
                Countries = countries.Data.Select(country => new DropDownItem { Text = country.CountryName, Value = country.CountryCode }).ToList());

            var states = await HttpProvider.RestClient.GetStatesAndProvinces();
            ProcessServerResponse(states.StatusCode, () =>
                StatesAndProvinces = states.Data.Select(state => new DropDownItem { Text = state.Name, Value = state.Code }).ToList());
        }

        /// <summary>
        /// Must run after LoadListsAsync, because ShowProfile looks up each selection in those
        /// lists.
        /// </summary>
        private async Task LoadProfileAsync()
        {
            var response = await HttpProvider.RestClient.GetUserProfile();
            ProcessServerResponse(response.StatusCode, () => ShowProfile(response.Data));
        }

        /// <summary>
        /// Copies the profile into the fields and selects the list items whose Value matches it:
        /// codes by text, weights, volumes and times (in seconds) by number, and the route start
        /// time by its hour label, e.g. "07:00" selects the item valued "7 AM".
        /// </summary>
        private void ShowProfile(UserProfileData profile)
        {
            _profile = profile;
            FirstName = profile.FirstName;
            LastName = profile.LastName;
            Address1 = profile.Address1;
            Address2 = profile.Address2;
            City = profile.City;
            PostalCode = profile.PostalCode;
            HomePhone = profile.HomePhone;
            MobilePhone = profile.MobilePhone;
            Email = profile.Email;
            IsNotificate = profile.UseMobileAppNotification;
            // A code absent from its list, or a null list, leaves the selection null.
            // HasRequiredFields then treats a null state or country as missing.
            SelectedState = Find(StatesAndProvinces, profile.StateProvinceCode);
            SelectedCountry = Find(Countries, profile.CountryCode);
            SelectedTimeZone = Find(TimeZoneCodes, profile.TimeZoneCode);
            SelectedLanguage = Find(Languages, profile.Language);
            // The empty check comes first so ToRouteStartTimeValue never sees a null or empty
            // string. An empty time clears the selection.
            SelectedRouteStartTime = string.IsNullOrEmpty(profile.RouteStartTime) ? null : Find(RouteStartTimes, profile.RouteStartTime.ToRouteStartTimeValue());
            // Numbers are compared as decimals after each item's Value is parsed with the
            // invariant culture. For example, an item "1,000" parses to 1000 and selects a weight
            // of 1000, and "2.50" selects 2.5.
            SelectedMaxWeight = Find(MaxLoadWeights, profile.MaxLoadWeight);
            SelectedMaxVolume = Find(MaxLoadVolumes, profile.MaxLoadVolume);
            SelectedAverageDeliveryTime = Find(AverageDeliveryTimes, profile.AverageDeliveryTimeInSeconds);
            SelectedAverageServiceTime = Find(AverageServiceTimes, profile.AverageServiceTimeInSeconds);
            ProfileImage = GetImage(profile);
        }

        /// <summary>
        /// The reverse of ShowProfile: a choice left empty keeps the profile's value.
        /// </summary>
        private UserProfileData ReadProfile()
        {
            _profile.FirstName = FirstName;
            _profile.LastName = LastName;
            _profile.Address1 = Address1;
            _profile.Address2 = Address2;
            _profile.City = City;
            _profile.PostalCode = PostalCode;
            _profile.HomePhone = HomePhone;
            _profile.MobilePhone = MobilePhone;
            _profile.Email = Email;
            _profile.UseMobileAppNotification = IsNotificate;
            // A null selection keeps the value the profile already had, so a code missing from its
            // list is sent back unchanged rather than cleared.
            _profile.StateProvinceCode = SelectedState?.Value ?? _profile.StateProvinceCode;
            _profile.CountryCode = SelectedCountry?.Value ?? _profile.CountryCode;
            _profile.TimeZoneCode = SelectedTimeZone?.Value ?? _profile.TimeZoneCode;
            _profile.Language = SelectedLanguage?.Value ?? _profile.Language;
            _profile.RouteStartTime = SelectedRouteStartTime?.Value ?? _profile.RouteStartTime;
            _profile.MaxLoadWeight = ToNumber(SelectedMaxWeight) ?? _profile.MaxLoadWeight;
            _profile.MaxLoadVolume = ToNumber(SelectedMaxVolume) ?? _profile.MaxLoadVolume;
            // The decimal is cast to int, which truncates toward zero, so an item valued "90.9"
            // gives 90. A value outside the int range raises OverflowException.
            _profile.AverageDeliveryTimeInSeconds = (int?)ToNumber(SelectedAverageDeliveryTime) ?? _profile.AverageDeliveryTimeInSeconds;
            _profile.AverageServiceTimeInSeconds = (int?)ToNumber(SelectedAverageServiceTime) ?? _profile.AverageServiceTimeInSeconds;
            // The returned object is _profile itself, so the values written here stay in it for
            // the next save.
            return _profile;
        }

        /// <summary>
        /// The fields the page marks with a red star.
        /// </summary>
        private bool HasRequiredFields()
        {
            // Whitespace-only text counts as empty. Address2 and Email may be left blank.
            return new[] { FirstName, LastName, Address1, City, PostalCode, HomePhone, MobilePhone }.All(field => !string.IsNullOrWhiteSpace(field))
                   && SelectedState != null && SelectedCountry != null;
        }

        private async Task SaveProfileAsync()
        {
            // Checked before IsBusy is set, so a failed check only shows a warning toast and
            // starts no loading indicator and no request.
            if (!HasRequiredFields())
            {
                NorbeVelApp.Toasts.ShowToastAsync(NorbeVelAppsResources.PleaseEnterDataMessage, NotificationType.Warning);
                return;
            }

            IsBusy = true;
            using (NorbeVelApp.LoadingService.GetLoadingHandle())
            {
                // Read inside the loading scope just before the request, so the values sent are
                // the ones on screen at that moment.
                var profile = ReadProfile();
                var response = await HttpProvider.RestClient.UpdateUserProfile(profile);
                await ProcessServerResponseAsync(response.StatusCode, async () =>
                {
                    // ShouldUpdateProfile is cleared only inside this callback, together with the
                    // language change.
                    Settings.Instance.ShouldUpdateProfile = false;
                    // The pages read the language from the app's properties.
                    Application.Current.Properties["Language"] = profile.Language;
                    // Saved before UpdateLanguage, so the captions are rebuilt after the new
                    // language is stored.
                    await Application.Current.SavePropertiesAsync();
                    // Assigns a new caption array to Language. Its change notice makes the page
                    // read every caption again.
                    UpdateLanguage();
                    NorbeVelApp.Toasts.ShowToastAsync(NorbeVelAppsResources.UpdateSuccessfull, NotificationType.Success);
                });
            }
            // Cleared after the loading handle is disposed.
            IsBusy = false;
        }

        private async Task UploadImageAsync()
        {
            // Awaited before IsBusy and the loading handle are set, so no indicator shows while it
            // runs.
            var file = await TakePhotoAsync();

            // A null result ends the command with no request sent.
            if (file == null)
            {
                return;
            }

            IsBusy = true;
            using (NorbeVelApp.LoadingService.GetLoadingHandle())
            {
                var image = await ReadPhotoAsync(file);

                var response = await HttpProvider.RestClient.UpdateUserProfileImage(image);
                await ProcessServerResponseAsync(response.StatusCode, async () =>
                {
                    // The page shows the image the server now holds.
                    var profile = await HttpProvider.RestClient.GetUserProfile();
                    // Only ProfileImage is taken from this second fetch. The other fields keep any
                    // edits the user has made.
                    ProcessServerResponse(profile.StatusCode, () => ProfileImage = GetImage(profile.Data));
                    NorbeVelApp.Toasts.ShowToastAsync(NorbeVelAppsResources.UpdateSuccessfull, NotificationType.Success);
                });
            }
            IsBusy = false;
        }

        /// <summary>
        /// Returns null, so no image shows, when HasUploadedImage is false or the address is null
        /// or empty.
        /// </summary>
        private static ImageSource GetImage(UserProfileData profile)
        {
            // Not cached, so a new upload under the same address shows.
            return profile.HasUploadedImage && !string.IsNullOrEmpty(profile.UserImageUrl)
                ? new UriImageSource { Uri = new Uri(profile.UserImageUrl), CachingEnabled = false }
                : null;
        }

        private static DropDownItem Find(List<DropDownItem> items, string value)
        {
            // Matches Value ordinally, ignoring case, so "us" finds the item valued "US". A null
            // list gives null. A null value also gives null unless some item's Value is null too.
            return items?.FirstOrDefault(item => string.Equals(item.Value, value, StringComparison.OrdinalIgnoreCase));
        }

        private static DropDownItem Find(List<DropDownItem> items, decimal value)
        {
            // Items whose Value does not parse give null from ToNumber, never equal the value, and
            // so are skipped.
            return items?.FirstOrDefault(item => ToNumber(item) == value);
        }

        private static decimal? ToNumber(DropDownItem item)
        {
            // NumberStyles.Number with the invariant culture accepts a sign, "." as the decimal
            // point and "," as a group separator, so the device culture does not change how a
            // Value parses. A null item or unparsable text gives null.
            return decimal.TryParse(item?.Value, NumberStyles.Number, CultureInfo.InvariantCulture, out var number) ? number : (decimal?)null;
        }

        #region IInitializationRequiringViewModel

        public bool IsInitialized { get; private set; }

        public async Task<bool> InitializeAsync(CancellationToken cancellationToken)
        {
            using (NorbeVelApp.LoadingService.GetLoadingHandle())
            {
                // Lists are loaded first. OnAllPropertiesChanged then lets the pickers see their
                // items. The profile comes last, because its selections must be found in those
                // lists.
                await LoadListsAsync();
                OnAllPropertiesChanged();
                await LoadProfileAsync();
            }
            // Set, and true returned, once the three steps finish, whatever status the server
            // calls returned.
            IsInitialized = true;
            return true;
        }

        #endregion
    }
}
