/*
 * Backs the login screen: localized labels, the build version display, and the login flow.
 * LoginUserAsync checks that both fields are filled, then checks the location permission, then
 * calls the user service. On success it stores the identity and goes through an optional password
 * change and the terms agreement before reaching the menu page. On failure it turns the HTTP
 * status into a toast. The version properties split the version reported by the device into a
 * major.minor part and a revision suffix, and the colour properties mark dev builds.
 */
using System;
using System.Globalization;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Input;
using NorbeVel.Mobile.Core;
using NorbeVel.Mobile.Core.Infrastructure.Helpers;
using NorbeVel.Mobile.Core.Pages;
using NorbeVel.Mobile.Core.Services.Geolocation.Scenarios;
using NorbeVel.Mobile.Core.Resources;
using NorbeVel.Mobile.Core.Services.Contracts;
using NorbeVel.Mobile.Core.Services.Geolocation;
using MobileDriver.Infrastructure.Helpers;
using MobileDriver.Pages;
using MobileDriver.ViewModels.Base;
using Microsoft.AppCenter.Analytics;
using MobileDriver.Services.Http;
using Xamarin.Forms;

namespace MobileDriver.ViewModels
{
    public class LoginViewModel : BaseViewModel
    {
        private readonly Command _loginCommand;
        public Action ShowCustomGeolocationEnablePopup;

        private string _password;
        private string _username;
        private string[] _language;
        private Command _command1;

        public string[] Language
        { 
            get => _language;
            set 
            { 
                _language = value;
                OnPropertyChanged(nameof(Language));
            }       
        }

        /// <summary>
        /// Read from IDeviceInfoService each time the getter runs: red background with white text
        /// on dev builds, transparent with black otherwise.
        /// </summary>
        public Color VersionBackgroundColor
        {
            get
            {
                var deviceInfoService = DependencyService.Get<IDeviceInfoService>();
                if (deviceInfoService.IsDev)
                    return Color.Red;
                return Color.Transparent;
            }
        }

        public Color VersionTextColor
        {
            get
            {
                var deviceInfoService = DependencyService.Get<IDeviceInfoService>();
                if (deviceInfoService.IsDev)
                    return Color.White;
                return Color.Black;
            }
        }

        public LoginViewModel()
        {
            // The culture is set before the Language array is built, so the three labels are read
            // in that culture.
            App.SetCulture();
            Language = new string[]
            {
                NorbeVelAppsResources.LoginField,
                NorbeVelAppsResources.UsernameField,
                NorbeVelAppsResources.PasswordField
            };
            // The can-execute check reads IsBusy, so the command reports that it cannot run while
            // a login is in progress.
            _loginCommand = new Command(async () => await LoginUserAsync(), () => !IsBusy);
        }

        public string Username
        {
            get => _username;
            set
            {
                _username = value;
                OnPropertyChanged(() => Username);
            }
        }

        public string Password
        {
            get => _password;
            set
            {
                _password = value;
                OnPropertyChanged(() => Password);
            }
        }

        public ICommand LoginCommand => _loginCommand;

        public ImageSource Source1 { get; set; }


        public ICommand Command1 => _command1;


        public string VersionNumber
        {
            get 
            {
                var deviceInfoService = DependencyService.Get<IDeviceInfoService>();
                string version = deviceInfoService.VersionNumber;
                if (version != null && Regex.IsMatch(version, @"\d+\.\d+\.\d+")) 
                {
                    var versionArray = version.Split('.');
                    return versionArray[0] + "." + versionArray[1];
                }
                return version ?? "";
            }
        }

        /// <summary>
        /// When the pattern does not match, this returns the whole version string, just as
        /// VersionNumber does.
        /// </summary>
        public string VersionRevision
        {
            get 
            {
                var deviceInfoService = DependencyService.Get<IDeviceInfoService>();
                string version = deviceInfoService.VersionNumber;
                if (version != null && Regex.IsMatch(version, @"\d+\.\d+\.\d+")) 
                {
                    var versionArray = version.Split('.');
                    return "." + versionArray[2];
                }
                return version ?? "";
            }
        }




       


        private async Task LoginUserAsync()
        {

            IsBusy = true;

            // The culture is read again from the stored "Language" property, defaulting to "en",
            // so the toasts below use the user's chosen language.
            NorbeVelAppsResources.Culture = new CultureInfo(Application.Current.Properties.ContainsKey("Language") ? Convert.ToString(Application.Current.Properties["Language"]) : "en");

            if (string.IsNullOrEmpty(_username) || string.IsNullOrEmpty(_password))
            {
                NorbeVelApp.Toasts.ShowToastAsync(NorbeVelAppsResources.PleaseEnterDataMessage, NorbeVel.Mobile.Core.Infrastructure.Notifications.NotificationType.Warning);
                IsBusy = false;
                return;
            }

            // The permission check runs before any network call; a false result ends the login
            // with IsBusy cleared, and any message is left to the check itself.
            if (!await new GeolocationPermissionCheck(
                NorbeVelApp.Toasts,
                DependencyService.Get<IGeolocationPermissionChecker>(),
                App.GeolocationService).ExecuteAsync())
            {
                IsBusy = false;
                return;
            }

            using (NorbeVelApp.LoadingService.GetLoadingHandle())
            {
                // The inner await gives the login result; Match runs the first lambda with the
                // identity on success or the second with the failed response, and the outer await
                // waits for whichever lambda ran.
                await (await App.UserService.LogInAsync(_username, _password)).Match(
                    async identity =>
                    {
                        Analytics.TrackEvent("LoginSuccessful");
                        // Credentials are wiped from the view model as soon as login succeeds,
                        // before the identity is stored and navigation begins.
                        Username = string.Empty;
                        Password = string.Empty;
                        Settings.Instance.SetUserIdentity(identity);
                        // When a password update is required, the terms-and-menu step runs only as
                        // the callback of the password change page.
                        if (Settings.Instance.IsPasswordShouldBeUpdated)
                        {
                            await NavigationHelper.SetPasswordChangePageAsync(async () =>
                            {
                                await CheckTermsAndOpenMenuPageAsync();
                            });
                        }
                        else
                        {
                            await CheckTermsAndOpenMenuPageAsync();
                        }
                    },
                    async response =>
                    {
                        Analytics.TrackEvent("LoginFailed");
                        switch (response.StatusCode)
                        {
                            // An OK status reaching the failure branch gets the same
                            // wrong-credentials message as Unauthorized.
                            case HttpStatusCode.OK:
                                ShowInvalidLoginError();
                                break;

                            case HttpStatusCode.Unauthorized:
                                ShowInvalidLoginError();
                                break;

                            case HttpStatusCode.RequestTimeout:
                                NorbeVelApp.Toasts.ShowToastAsync(NorbeVelAppsResources.Cannot_connect_to_network__please_check_mobile_connection_and_try_again, NorbeVel.Mobile.Core.Infrastructure.Notifications.NotificationType.Warning);
                                break;

                            case HttpStatusCode.ServiceUnavailable:
                                NorbeVelApp.Toasts.ShowToastAsync(NorbeVelAppsResources.AuthorizationFailedServerIsNotAvailableMessage, NorbeVel.Mobile.Core.Infrastructure.Notifications.NotificationType.Warning);
                                break;

                            default:
                                NorbeVelApp.Toasts.ShowToastAsync(NorbeVelAppsResources.ServerErrorPleaseTryMessage, NorbeVel.Mobile.Core.Infrastructure.Notifications.NotificationType.Warning);
                                break;
                        }
                    });
                // Cleared after either branch has finished, while the loading handle is still
                // held.
                IsBusy = false;
            }
        }

        private void ShowInvalidLoginError()
        {
            // Sets the culture from the stored language again, so the message matches the chosen
            // language even when this is called on its own.
            NorbeVelAppsResources.Culture = new CultureInfo(Application.Current.Properties.ContainsKey("Language") ? Convert.ToString(Application.Current.Properties["Language"]) : "en");
            NorbeVelApp.Toasts.ShowToastAsync(NorbeVelAppsResources.WrongLoginAndOrPasswordMessage, NorbeVel.Mobile.Core.Infrastructure.Notifications.NotificationType.Warning);
        }

        /// <summary>
        /// Static, so it needs no view model instance. Without terms agreement, the terms page is
        /// wrapped in a navigation page, registered as the app's navigation, and only then made
        /// MainPage; otherwise the menu page is opened.
        /// </summary>
        internal static async Task CheckTermsAndOpenMenuPageAsync()
        {
            if (!Settings.Instance.IsTermsAgreed)
            {
                BaseNavigationPage termsPage = new BaseNavigationPage(new TermsPage(), NorbeVelApp.Environment)
                {
                    Icon = NavigationHelper.Icon
                };
                await NorbeVelApp.SetNavigationAsync(termsPage.Navigation);
                Application.Current.MainPage = termsPage;
            }
            else
            {
                await NavigationHelper.SetMenuPageAsync();
            }
        }
    }
}
