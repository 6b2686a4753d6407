/*
 * Records how many packages the customer received, plus a free-text note, as a CustomerNote status
 * update, then opens the signature page. The one-argument constructor takes the shared REST client
 * and geolocation service and sizes the package picker. The three-argument constructor stores the
 * dependencies and builds SaveCommand. SaveCommand reads the position, turns the picked count and
 * Note into a note, posts it, and on OK pushes SignaturePage. No initialization work is needed.
 */
using NorbeVel.Mobile.Core;
using NorbeVel.Mobile.Core.Infrastructure.Extensions;
using NorbeVel.Mobile.Core.Infrastructure.Navigation;
using NorbeVel.Mobile.Core.Infrastructure.Notifications;
using NorbeVel.Mobile.Core.Resources;
using NorbeVel.Mobile.Core.Services.Geolocation;
using MobileDriver.Models.Enums;
using MobileDriver.Models.Order;
using MobileDriver.Pages;
using MobileDriver.Services;
using MobileDriver.Services.Http;
using MobileDriver.ViewModels.Base;
using System;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace MobileDriver.ViewModels
{
    class DisclaimerNoteViewModel : BaseViewModel, IInitializationRequiringViewModel
    {
        private readonly OrderData _orderData;
        private readonly IMobileRestClient _restClient;
        private readonly IGeolocationService _geolocationService;

        /// <summary>
        /// The picker offers 0 through TotalPackages+9, with TotalPackages preselected. For
        /// example, 3 packages gives choices 0..12 with 3 selected. With no packages, the only
        /// choice is 0.
        /// </summary>
        public DisclaimerNoteViewModel(OrderData orderData)
            : this(orderData, HttpProvider.RestClient, App.GeolocationService)
        {
            // A null order makes the lifted comparison false, so it falls through to the
            // single-zero picker.
            if (_orderData?.TotalPackages > 0)
            {
                PackagesRange = Enumerable.Range(0, _orderData.TotalPackages + 10).ToArray();
                // The range starts at 0, so each index equals its value, and index TotalPackages
                // selects exactly that count.
                DeliveredPackagesIndex = _orderData.TotalPackages;
            }
            else
            {
                PackagesRange = new int[1] { 0 };
                DeliveredPackagesIndex = 0;
            }
        }

        /// <summary>
        /// PackagesRange and DeliveredPackagesIndex are set only by the one-argument constructor,
        /// so callers of this one must set them before SaveCommand reads PackagesRange.
        /// </summary>
        public DisclaimerNoteViewModel(OrderData orderData, IMobileRestClient mobileRestClient, IGeolocationService geolocationService)
        {
            _orderData = orderData;
            _restClient = mobileRestClient;
            _geolocationService = geolocationService;

            SaveCommand = new Command(async () =>
            {
                // This outer handle spans the position lookup and the upload. The nested handle
                // below covers only the navigation.
                using (NorbeVelApp.LoadingService.GetLoadingHandle())
                {
                    // Without a position fix, 0,0 is sent.
                    var position = await _geolocationService.GetPositionAsync(false).UnwrapOrDefaultAsync();
                    // The total in the note is the order's TotalPackages: 1 of 3 packages delivered
                    // reads "Customer received 1 of 3 packages."
                    var note = CreateNote(PackagesRange[DeliveredPackagesIndex], _orderData.TotalPackages, Note);
                    // The order id comes from the constructor's order data, and the composed note
                    // travels as the status text.
                    var response = await _restClient.UpdateOrderStatus(_orderData.OrderId, OrderStatusEnum.CustomerNote,
                        position?.Latitude ?? 0.0, position?.Longitude ?? 0.0, note);

                    // On any other status the failure toast is shown and the page stays open, so
                    // Save can be tried again with the same inputs.
                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        NorbeVelApp.Toasts.ShowToastAsync(NorbeVelAppsResources.UpdateSuccessfull,
                            NotificationType.Information);

                        // Set after a successful save and cleared only once the signature page
                        // push completes.
                        IsBusy = true;

                        using (NorbeVelApp.LoadingService.GetLoadingHandle())
                        {
                            // Reached only after an OK response, so the signature page always
                            // follows a saved note.
                            await NorbeVelApp.Navigation.PushAsync(new SignaturePage(_orderData.OrderId, ""));
                            IsBusy = false;
                        }
                    }
                    else
                    {
                        NorbeVelApp.Toasts.ShowToastAsync(
                            NorbeVelAppsResources.Update_failed,
                            NotificationType.Failure);
                    }
                }
            });
        }

        private string CreateNote(int deliveredPackages, int totalPackages, string note)
        {
            // The customer's note is appended after the count. A null note leaves a trailing
            // space.
            return $"Customer received {deliveredPackages} of {totalPackages} packages. {note}";
        }

        private string _note;
        public string Note
        {
            get => _note;
            set
            {
                _note = value;
                // Raised so that a two-way binding sees the change.
                OnPropertyChanged(() => Note);
            }
        }

        private int _deliveredPackagesIndex;
        public int DeliveredPackagesIndex
        {
            get => _deliveredPackagesIndex;
            set
            {
                _deliveredPackagesIndex = value;
                // Raised by a literal name, which has to be kept in step if the property is
                // renamed.
                OnPropertyChanged("DeliveredPackagesIndex");
            }
        }

        /// <summary>
        /// It raises no change notification, so it is filled in the constructor before any binding
        /// reads it.
        /// </summary>
        public int[] PackagesRange { get; set; }

        public ICommand SaveCommand { get; set; }

        #region IInitializationRequiringViewModel

        /// <summary>
        /// Always false, while InitializeAsync does nothing and reports success.
        /// </summary>
        public bool IsInitialized => false;

        /// <summary>
        /// The order data arrives through the constructor, so there is nothing to load here.
        /// </summary>
        public Task<bool> InitializeAsync(CancellationToken cancellationToken) => Task.FromResult(true);
        #endregion
    }
}
