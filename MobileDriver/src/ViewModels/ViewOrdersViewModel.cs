/*
 * Shows the orders for one delivery date. On initialization it fetches them from the REST client
 * while a loading indicator is shown, and wraps each order in an item view model. It also gives
 * GPSAlertsService its own copy of the list and refreshes the localized empty-list text.
 * HasNoOrders has no setter and is computed from the list, so LoadData raises its change notice
 * itself once the list is filled. The culture is set before the text is read, so Language follows
 * the saved language choice.
 */
using NorbeVel.Mobile.Core;
using NorbeVel.Mobile.Core.Infrastructure.Navigation;
using NorbeVel.Mobile.Core.Resources;
using MobileDriver.Infrastructure.Controls.Cells;
using MobileDriver.Models.ServerResponse;
using MobileDriver.Services;
using MobileDriver.ViewModels.Base;
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace MobileDriver.ViewModels
{
    internal class ViewOrdersViewModel : BaseViewModel, IInitializationRequiringViewModel
    {
        /// <summary>
        /// Fixed at construction and read once by InitializeAsync.
        /// </summary>
        private readonly DateTime _deliveryDate;
        private ObservableCollection<OrderItemViewModel> _list;
       
        /// <summary>
        /// One-element array that holds the localized no-orders text; the setter notifies bindings.
        /// </summary>
        private string[] _language;
        public string[] Language
        {
            get => _language;
            set { _language = value; OnPropertyChanged(nameof(Language)); }
        }

        public ViewOrdersViewModel(DateTime deliveryDate)
        {
            _deliveryDate = deliveryDate;
        }

        public DataTemplate Cell => new DataTemplate(typeof(OrderCell));

        public ObservableCollection<OrderItemViewModel> Items
        {
            get => _list;
            set
            {
                _list = value;
                this.OnPropertyChanged(() => Items);
            }
        }

        public bool HasNoOrders
        {
            // A null list gives false, so the empty-state text stays hidden until a load has run;
            // zero items gives true.
            get => _list?.Count == 0;
        }


        async Task LoadData(DateTime deliveryDate)
        {
            // Disposing the handle at the end of the block ends the loading state, even if the
            // request throws.
            using (NorbeVelApp.LoadingService.GetLoadingHandle())
            {
                var response = await HttpProvider.RestClient.GetOrderList(deliveryDate);
                // Replaced before the response is checked, so a response without orders still
                // leaves an empty list and HasNoOrders becomes true; an error status is still
                // reported.
                Items = new ObservableCollection<OrderItemViewModel>();

                if(response.Orders != null || response.StatusCode != HttpStatusCode.OK)
                {
                    ProcessServerResponse(response.StatusCode, () =>
                    {

                        // Each order is added to the collection created above, and each Add raises
                        // a collection-changed event.
                        foreach (var order in response.Orders)
                        {
                            Items.Add(new OrderItemViewModel(order));
                        }

                    });
                }

                // The constructor copies the items, so later changes to Items do not show up in
                // GPSAlertsService.OrdersList.
                GPSAlertsService.OrdersList = new ObservableCollection<OrderItemViewModel>(Items);
                this.OnPropertyChanged(() => HasNoOrders);
                
                UpdateLanguage();
            }
        }

        void UpdateLanguage()
        {
            // For example, a stored "fr" selects French and a missing key falls back to "en"; a
            // name that is not a known culture makes CultureInfo throw.
            NorbeVelAppsResources.Culture = new CultureInfo(Application.Current.Properties.ContainsKey("Language") 
                ? Convert.ToString(Application.Current.Properties["Language"])
                : "en");

            Language = new[] { NorbeVelAppsResources.NoOrdersField };
        }

        public bool IsInitialized { get; private set; }
        public async Task<bool> InitializeAsync(CancellationToken cancellationToken)
        {
            await LoadData(_deliveryDate);
            // Set only after the orders and the texts have loaded; the method always returns true.
            IsInitialized = true;
            return true;
        }
    }
}
