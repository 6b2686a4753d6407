/*
 * Drives the password change screen, whose save command checks the two entered fields locally and
 * sends the new password to the API only when they pass. Outcomes surface through
 * ValidationUnsuccessful and FailureReasons, or on success through a toast followed by the
 * caller's callback. IsBusy is raised for the whole attempt and is the command's can-execute test.
 * A loading handle from the app's loading service is held until the attempt finishes.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using NorbeVel.Mobile.Core.Infrastructure.Extensions;
using NorbeVel.Mobile.Core.Infrastructure.Navigation;
using NorbeVel.Mobile.Core.Infrastructure.Notifications;
using NorbeVel.Mobile.Core.Resources;
using NorbeVel.Mobile.Core.Services.Http;
using Microsoft.AppCenter.Analytics;
using Newtonsoft.Json;
using Xamarin.Forms;

namespace NorbeVel.Mobile.Core.ViewModels
{
    public class PasswordChangeViewModel : BaseCoreViewModel
    {
        /// <summary>
        /// Supplied by whoever opened the screen and awaited only after the server reports success.
        /// </summary>
        private readonly Func<Task> _onSuccessfulChange;
        private readonly ApiClient _client;
        private string _password;
        private string _passwordConfirmation;
        private bool _validationUnsuccessful;
        private string _failureReasons;

        public PasswordChangeViewModel(
            Func<Task> onSuccessfulChange,
            ApiClient client)
        {
            _client = client;
            _onSuccessfulChange = onSuccessfulChange;

            IsBusy = false;
            // The command can run only while no attempt is busy.
            SaveCommand = new Command(async () => await SavePasswordAsync(), () => !IsBusy);
        }

        public string Password
        {
            get => _password;
            set
            {
                _password = value;
                OnPropertyChanged();
            }
        }
        public string PasswordConfirmation
        {
            get => _passwordConfirmation;
            set
            {
                _passwordConfirmation = value;
                OnPropertyChanged();
            }
        }
        public ICommand SaveCommand { get; set; }

        public bool ValidationUnsuccessful
        {
            get => _validationUnsuccessful;
            set
            {
                _validationUnsuccessful = value;
                OnPropertyChanged();
            }
        }

        public string FailureReasons
        {
            get => _failureReasons;
            set
            {
                _failureReasons = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Tracks the attempt, clears earlier failures, and validates. It then calls the API and
        /// maps success, a server refusal or a client exception into the bound properties.
        /// </summary>
        private async Task SavePasswordAsync()
        {
            Analytics.TrackEvent("PasswordChangeAttempt");
            this.IsBusy = true;

            using (NorbeVelApp.LoadingService.GetLoadingHandle())
            {

                // Reset first so a message from a previous attempt does not linger once this one
                // passes.
                ValidationUnsuccessful = false;
                FailureReasons = string.Empty;
                var validationResult = new PasswordValidator(_password, _passwordConfirmation).Validate();

                if (validationResult.Any())
                {
                    Analytics.TrackEvent("PasswordChangeFailed");

                    ValidationUnsuccessful = true;
                    // Only the first of possibly several validation failures is shown. For
                    // example, "abc" yields four failures, and only the length message appears.
                    FailureReasons = validationResult.First();
                }

                // Validation failure skips the request entirely, so no call reaches the server
                // with mismatched or weak input.
                if (!ValidationUnsuccessful)
                {
                    try
                    {
                        var response = await _client.UpdatePasswordAsync(new PasswordData
                        {
                            UserPassword = _password
                        });

                        if (response.IsSuccess())
                        {
                            Analytics.TrackEvent("PasswordChangeSuccessful");
                            // The toast is started but not awaited, so the success callback runs
                            // while it is still showing.
                            NorbeVelApp.Toasts.ShowToastAsync(NorbeVelAppsResources.PasswordHasBeenSuccessfullyUpdated, NotificationType.Success, 3);
                            await _onSuccessfulChange();
                        }
                        else
                        {
                            // The server's own message is preferred, and the generic server error
                            // text covers an empty reply message.
                            if (!string.IsNullOrWhiteSpace(response.ReturnMessage))
                            {
                                ValidationUnsuccessful = true;
                                FailureReasons = response.ReturnMessage;
                            }
                            else
                            {
                                ValidationUnsuccessful = true;
                                FailureReasons = NorbeVelAppsResources.Server_error__Please_try_again;
                            }
                        }
                    }
                    catch (MobileApiRestClientException error)
                    {
                        // The exception body is read as a DefaultResponse so the server's own
                        // reason can be shown; an empty or non-JSON body falls back to the generic
                        // server error text.
                        DefaultResponse response = null;
                        try
                        {
                            response = JsonConvert.DeserializeObject<DefaultResponse>(error.Response);
                        }
                        catch (JsonException)
                        {
                        }
                        ValidationUnsuccessful = true;
                        FailureReasons = string.IsNullOrWhiteSpace(response?.ReturnMessage)
                            ? NorbeVelAppsResources.Server_error__Please_try_again
                            : response.ReturnMessage;
                    }
                    finally
                    {
                        // Also cleared when the save or the success callback throws.
                        this.IsBusy = false;
                    }


                }

                // Covers the validation-failure path, which never enters the try block and its
                // finally.
                this.IsBusy = false;
            }

        }
    }
}
