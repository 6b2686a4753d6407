/*
 * Loads the service items of one order by id and exposes them as an observable collection, with a
 * cell template and a title for a list page. InitializeAsync makes the single request and marks
 * the view model initialized.
 */
using System.Collections.ObjectModel;
using System.Threading;
using System.Threading.Tasks;
using NorbeVel.Mobile.Core.Infrastructure.Navigation;
using NorbeVel.Mobile.Core.Resources;
using MobileDriver.Infrastructure.Controls.Cells;
using MobileDriver.Models.Order;
using MobileDriver.Models.ServerResponse;
using MobileDriver.Services;
using MobileDriver.ViewModels.Base;
using Xamarin.Forms;

namespace MobileDriver.ViewModels.Details
{
    public class ServiceItemsViewModel : BaseViewModel, IInitializationRequiringViewModel
    {
        #region Private Fields

        private readonly int _id;

        #endregion

        public string Title => NorbeVelAppsResources.Assembly_Service___Items;

        public ServiceItemsViewModel(int id)
        {
            _id = id;
        }

        /// <summary>
        /// Each read builds a new template for ServiceItemCell.
        /// </summary>
        public DataTemplate Cell => new DataTemplate(typeof(ServiceItemCell));

        public ObservableCollection<OrderServiceItemsData> ServiceItems { get; set; }

        #region Server Requests

        /// <summary>
        /// ServiceItems is replaced and announced only for a successful response. Otherwise it
        /// keeps its previous value, which is null before the first load.
        /// </summary>
        private async Task GetServiceItemsAsync(int id)
        {
            var response = await HttpProvider.RestClient.GetOrderServiceItems(id);
            ProcessServerResponse(response.StatusCode,
                () =>
                {
                    ServiceItems = new ObservableCollection<OrderServiceItemsData>(response.Data);
                    OnPropertyChanged(() => ServiceItems);
                });
        }

        #endregion

        #region IInitializationRequiringViewModel
        public bool IsInitialized { get; set; }

        /// <summary>
        /// Always returns true, even when the request failed and ServiceItems is still null.
        /// </summary>
        public async Task<bool> InitializeAsync(CancellationToken cancellationToken)
        {
            await GetServiceItemsAsync(_id);

            IsInitialized = true;

            return true;
        }
        #endregion
    }
}
