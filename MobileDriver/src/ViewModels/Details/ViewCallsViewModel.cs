/*
 * Fetches the calls logged for one order and exposes them, with an empty-state flag, for a list
 * page. InitializeAsync loads the calls and then derives HasNoData from the result, so the flag is
 * meaningful only after it finishes.
 */
using System.Collections.ObjectModel;
using System.Threading;
using System.Threading.Tasks;
using NorbeVel.Mobile.Core.Infrastructure.Extensions;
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
    public class ViewCallsViewModel : BaseViewModel, IInitializationRequiringViewModel
    {
        #region Private Fields

        private readonly int _id;
        private bool _hasNoData;

        #endregion

        public string Title => NorbeVelAppsResources.Calls;

        public ViewCallsViewModel(int id)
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

        public DataTemplate Cell => new DataTemplate(typeof(CallsCell));

        public ObservableCollection<OrderCallData> Calls { get; set; }

        #region Server Requests

        /// <summary>
        /// Calls is assigned and announced only on a successful response; a failed request leaves
        /// it as it was, null on first load.
        /// </summary>
        private async Task GetCallsByOrderIdAsync(int id)
        {
            var response = await HttpProvider.RestClient.GetOrderCalls(id);
            ProcessServerResponse(response.StatusCode,
                () =>
                {
                    Calls = new ObservableCollection<OrderCallData>(response.Data);
                    OnPropertyChanged(() => Calls);
                });
        }
        #endregion

        #region IInitializationRequiringViewModel

        public bool IsInitialized { get; protected set; }

        public async Task<bool> InitializeAsync(CancellationToken cancellationToken)
        {
            await GetCallsByOrderIdAsync(_id);

            // True both for an empty list and for a null Calls after a failed request, so the view
            // shows its empty state in either case.
            HasNoData = Calls.IsNullOrEmpty();

            IsInitialized = true;

            // IsInitialized was just set, so this always returns true. The protected setter limits
            // changes to this class and its subclasses.
            return IsInitialized;
        }
        #endregion
    }
}
