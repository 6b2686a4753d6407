/*
 * Collects a customer's signature for one order and submits it with the customer name and device
 * position. InitializeAsync loads the order; until then the save command depends only on IsBusy.
 * Submit reads the signature image stream into bytes, checks the name and the order's signed flag,
 * and sends the request. On success it shows the survey page or the proof page, depending on the
 * order.
 */
using System.IO;
using System.Linq.Expressions;
using System.Net;
using System.Threading.Tasks;
using NorbeVel.Mobile.Core;
using NorbeVel.Mobile.Core.Infrastructure.Navigation;
using NorbeVel.Mobile.Core.Infrastructure.Notifications;
using NorbeVel.Mobile.Core.Services;
using MobileDriver.Models;
using MobileDriver.Pages;
using MobileDriver.Services;
using MobileDriver.ViewModels.Base;
using MobileDriver.Models.ServerResponse;
using NorbeVel.Mobile.Core.Infrastructure.Extensions;
using Microsoft.AppCenter.Analytics;
using Plugin.Media;
using Plugin.Media.Abstractions;
using Xamarin.Forms;
using System.Threading;
using MobileDriver.Models.Order;
using NorbeVel.Mobile.Core.Resources;

namespace MobileDriver.ViewModels
{
    public class SignatureViewModel : BaseViewModel, IInitializationRequiringViewModel
    {
        private readonly int _id;
        private readonly Xamarin.Forms.Command _saveCommand;

        private string _customerName;
        private Models.Order.OrderData _order;
        /// <summary>
        /// Passed unchanged to EnterSignature; empty by default.
        /// </summary>
        private string _menuAction;
        public System.Windows.Input.ICommand SaveCommand => _saveCommand;
        public bool SignatureButtonEnabled { get; set; }
        public string CustomerName
        {
            get => _customerName;
            set
            {
                _customerName = value;
                OnPropertyChanged(() => CustomerName);
            }
        }

        public SignatureViewModel(int id, string menuAction = "")
        {
            _menuAction = menuAction;
            _id = id;
            SignatureButtonEnabled = true;
            // _order is loaded in InitializeAsync; until then only IsBusy decides.
            _saveCommand = new Xamarin.Forms.Command(Submit,
                image => !IsBusy && _order?.IsSignatureEntered != true);
        }

        /// <summary>
        /// Receives the command parameter; anything other than a Stream returns before any check is
        /// made.
        /// </summary>
        private async void Submit(object image)
        {
            IsBusy = true;
            using (NorbeVelApp.LoadingService.GetLoadingHandle())
            {
                if (!(image is Stream stream))
                {
                    return;
                }
                // The whole stream is read in one call into a buffer sized by its Length, cast to
                // int.
                int length = (int)stream.Length;
                byte[] bytes = new byte[length];
                await stream.ReadAsync(bytes, 0, length);


                if (string.IsNullOrWhiteSpace(CustomerName))
                {
                    NorbeVelApp.Toasts.ShowToastAsync(NorbeVelAppsResources.PleaseEnterCustomerMessage, NotificationType.Failure, toastDurationDelay: 3);
                }
                else if (CustomerName.Contains("NAH") || CustomerName.ToLower().Contains("not at home"))
                {
                    NorbeVelApp.Toasts.ShowToastAsync(NorbeVelAppsResources.PleaseUseFailedMessage, NotificationType.Failure, toastDurationDelay: 3);
                }
                else if (_order.IsSignatureEntered)
                {
                    NorbeVelApp.Toasts.ShowToastAsync(NorbeVelAppsResources.OrderhasSignedMessage, NotificationType.Failure, toastDurationDelay: 3);
                }
                else
                {
                    // Only leading spaces are removed, so "  abc " is sent as "abc ".
                    CustomerName = _customerName.TrimStart(' ');
                    var position = await App.GeolocationService.GetPositionAsync().UnwrapOrDefaultAsync();
                    var response = await HttpProvider.RestClient.EnterSignature(_id, CustomerName, position?.Latitude ?? 0.0, position?.Longitude ?? 0.0, bytes, _menuAction);

                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        NorbeVelApp.Toasts.ShowToastAsync(NorbeVelAppsResources.CustomerSignatureMessage, NotificationType.Success, toastDurationDelay: 3);

                        // Set locally, so the order reads as signed without being reloaded.
                        _order.IsSignatureEntered = true;

                        _saveCommand.ChangeCanExecute();

                        // Navigation returns to the root page first, so the next page is pushed
                        // directly above it.
                        await NorbeVelApp.Navigation.PopToRootAsync();

                        if (_order.UseSurvey)
                        {
                            await NorbeVelApp.Navigation.PushAsync(new SurveyPage(_customerName, _order));
                        }
                        else
                        {
                            await NorbeVelApp.Navigation.PushAsync(new SubmitProofPage(_id, _customerName));
                        }
                    }
                    else
                    {
                        // A failed submit is reported with an Info toast and the order stays
                        // unsigned.
                        NorbeVelApp.Toasts.ShowToastAsync(NorbeVelAppsResources.Update_failed, NotificationType.Info, toastDurationDelay: 3);
                    }
                }

                IsBusy = false;

                OnAllPropertiesChanged();
            }
        }

        private async Task GetOrderByIdAsync(int id)
        {
            var response = await HttpProvider.RestClient.GetOrderDetail(id);
            // A missing OrderData is replaced with an empty one, so _order is set once loading
            // ends.
            _order = response.OrderData ?? new Models.Order.OrderData();
            OnLoad();
        }

        private void OnLoad()
        {
            // A signed order shows only this warning; the failed-order warning is checked only for
            // an unsigned order. Neither warning stops the page from loading.
            if (_order.IsSignatureEntered)
            {
                NorbeVelApp.Toasts.ShowToastAsync(NorbeVelAppsResources.OrderAlreadyHasMessage, NotificationType.Warning, toastDurationDelay: 3);
                return;
            }
            if (_order.IsFailedOrder)
            {
                NorbeVelApp.Toasts.ShowToastAsync(NorbeVelAppsResources.OrderHasFailedOrderMessage, NotificationType.Warning, toastDurationDelay: 3);
            }
        }

        /// <summary>
        /// When isBlank is true, shows a toast and returns false; otherwise returns true.
        /// </summary>
        public bool Validate(bool isBlank)
        {
            if (isBlank)
            {
                NorbeVelApp.Toasts.ShowToastAsync(NorbeVelAppsResources.PleaseFillSignatureMessage, NotificationType.Failure, toastDurationDelay: 3);
            }

            return !isBlank;
        }

        #region Implementation of IInitializationRequiringViewModel

        public bool IsInitialized { get; private set; }

        public async Task<bool> InitializeAsync(CancellationToken cancellationToken)
        {
            using (NorbeVelApp.LoadingService.GetLoadingHandle())
            {
                // IsInitialized is set before the order request, so it is already true while the
                // load runs.
                IsInitialized = true;
                await GetOrderByIdAsync(_id);
                return true;
            }
        }

        #endregion
    }
}
