/*
 * Fetches one order's package pieces once, when InitializeAsync is called, and exposes them with
 * HasNoData and a row template for the list.
 */
using System.Collections.ObjectModel;
using System.Threading;
using System.Threading.Tasks;
using NorbeVel.Mobile.Core.Infrastructure.Extensions;
using NorbeVel.Mobile.Core.Infrastructure.Navigation;
using NorbeVel.Mobile.Core.Resources;
using MobileDriver.Infrastructure.Controls.Cells;
using MobileDriver.Models.Order;
using MobileDriver.Services;
using MobileDriver.ViewModels.Base;
using Xamarin.Forms;

namespace MobileDriver.ViewModels.Details
{
    /// <summary>
    /// Lists the packages and pieces of one order and flags when there are none.
    /// </summary>
    public class ViewPackagesViewModel : BaseViewModel, IInitializationRequiringViewModel
    {
        private readonly int _id;
        private bool _hasNoData;

        public string Title => NorbeVelAppsResources.Packages;

        public ViewPackagesViewModel(int id)
        {
            _id = id;
        }

        public bool HasNoData
        {
            get => _hasNoData;
            set
            {
                _hasNoData = value;
                OnPropertyChanged(() => HasNoData);
            }
        }

        /// <summary>
        /// A new template is built on each read; it draws every row as a PackagePieceCell.
        /// </summary>
        public DataTemplate Cell => new DataTemplate(typeof(PackagePieceCell));

        public ObservableCollection<OrderPackagePieceData> Packages { get; set; }

        private async Task GetPackagesByOrderIdAsync(int id)
        {
            // Packages is replaced only on an OK reply; other statuses leave it as it was, null on
            // the first load, and are handled by ProcessServerResponse.
            var response = await HttpProvider.RestClient.GetOrderPackagePiece(id);
            ProcessServerResponse(response.StatusCode,
                () =>
                {
                    Packages = new ObservableCollection<OrderPackagePieceData>(response.Data);
                    OnPropertyChanged(() => Packages);
                });
        }

        public bool IsInitialized { get; private set; }

        public async Task<bool> InitializeAsync(CancellationToken cancellationToken)
        {
            await GetPackagesByOrderIdAsync(_id);
            // A null Packages after a failed first fetch and an empty list both count as no data,
            // so the flag is set only after the fetch is awaited.
            HasNoData = Packages.IsNullOrEmpty();
            IsInitialized = true;
            return true;
        }
    }
}
