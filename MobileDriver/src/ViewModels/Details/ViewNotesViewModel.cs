/*
 * Fetches one order's notes once, when InitializeAsync is called, and exposes them with HasNoData
 * for an empty-list state; the id is kept from construction until then.
 */
using System.Collections.ObjectModel;
using System.Threading;
using System.Threading.Tasks;
using NorbeVel.Mobile.Core.Infrastructure.Extensions;
using NorbeVel.Mobile.Core.Infrastructure.Navigation;
using NorbeVel.Mobile.Core.Resources;
using MobileDriver.Models.Order;
using MobileDriver.Services;
using MobileDriver.ViewModels.Base;

namespace MobileDriver.ViewModels.Details
{
    /// <summary>
    /// Lists the notes of one order and flags when there are none.
    /// </summary>
    public class ViewNotesViewModel : BaseViewModel, IInitializationRequiringViewModel
    {
        private readonly int _id;
        private bool _hasNoData;

        public string Title => NorbeVelAppsResources.View_Notes;

        public ViewNotesViewModel(int id)
        {
            _id = id;
        }

        public bool HasNoData
        {
            get => _hasNoData;
            set
            {
                _hasNoData = value;
                // Notifies on every set, even when the value has not changed.
                OnPropertyChanged(() => HasNoData);
            }
        }

        public ObservableCollection<OrderNoteData> Notes { get; set; }

        /// <summary>
        /// Notes is replaced only on an OK reply; on any other status it keeps its previous value,
        /// which is null on the first load.
        /// </summary>
        private async Task GetNotesByOrderIdAsync(int id)
        {
            var response = await HttpProvider.RestClient.GetOrderNotes(id);
            ProcessServerResponse(response.StatusCode,
                () =>
                {
                    Notes = new ObservableCollection<OrderNoteData>(response.Data);
                    OnPropertyChanged(() => Notes);
                });
        }

        public bool IsInitialized { get; private set; }

        public async Task<bool> InitializeAsync(CancellationToken cancellationToken)
        {
            await GetNotesByOrderIdAsync(_id);
            // IsNullOrEmpty counts a failed first fetch, where Notes is still null, and an empty
            // list alike as no data.
            HasNoData = Notes.IsNullOrEmpty();
            IsInitialized = true;
            return true;
        }
    }
}
