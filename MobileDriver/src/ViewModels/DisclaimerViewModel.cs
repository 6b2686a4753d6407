/*
 * Drives a screen where the driver marks an order as damaged or undamaged and as complete or
 * incomplete, then adds a note or moves on to signing. InitializeAsync loads the order for the id
 * passed to the constructor, chooses the disclaimer text, and shows a toast if the order is
 * already signed or its disclaimer was already answered. Each status command first sends the new
 * status and the current position to the server. It changes the local selection flags only when
 * that call returns OK, and those flags then decide CanSign and IsNoteRequired. _order is handed
 * to the note page and is replaced on each load.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using NorbeVel.Mobile.Core;
using NorbeVel.Mobile.Core.Infrastructure.Extensions;
using NorbeVel.Mobile.Core.Infrastructure.Navigation;
using NorbeVel.Mobile.Core.Resources;
using MobileDriver.Models.Enums;
using MobileDriver.Models.Order;
using static MobileDriver.Services.HttpProvider;
using MobileDriver.Services.Http;
using MobileDriver.ViewModels.Base;
using MobileDriver.Pages;

namespace MobileDriver.ViewModels
{
    public class DisclaimerViewModel : BaseViewModel, IInitializationRequiringViewModel
    {
        /// <summary>
        /// Fixed at construction; used for loading the order, for every status update and for
        /// opening the signature page.
        /// </summary>
        private readonly int _id;

        /// <summary>
        /// Null until InitializeAsync has loaded it; after that it is never null, because a missing
        /// order from the server is replaced by an empty OrderData.
        /// </summary>
        private OrderData _order;
        /// <summary>
        /// The commands keep each pair (damaged/undamaged, complete/incomplete) mutually exclusive,
        /// but both flags of a pair are false until the first successful choice.
        /// </summary>
        private bool _isDamagedSelected;
        private bool _isUndamagedSelected;
        private bool _isCompleteSelected;
        private bool _isIncompleteSelected;
        private bool _canSign;
        private bool _isNoteRequired;
        private string _disclaimerText;

        public DisclaimerViewModel(int id)
        {
            _id = id;

            SetDamagedCommand = new Command(async () =>
            {
                // The server update comes first; if it fails, the lambda returns and the earlier
                // selection stays, so the screen does not show a status the server did not accept.
                bool changeStatus = await ChangeStatusAsync(OrderStatusEnum.OrderDamaged);
                if (!changeStatus)
                {
                    return;
                }

                // Both flags are set before the derived values are recomputed, because GetCanSign
                // and GetIsNoteRequired read these properties.
                IsUndamagedSelected = false;
                IsDamagedSelected = true;
                CanSign = GetCanSign();
                IsNoteRequired = GetIsNoteRequired();
            });

            SetUndamagedCommand = new Command(async () =>
            {
                bool changeStatus = await ChangeStatusAsync(OrderStatusEnum.OrderUndamaged);
                if (!changeStatus)
                {
                    return;
                }

                IsUndamagedSelected = true;
                IsDamagedSelected = false;
                CanSign = GetCanSign();
                IsNoteRequired = GetIsNoteRequired();
            });

            SetCompleteCommand = new Command(async () =>
            {
                bool changeStatus = await ChangeStatusAsync(OrderStatusEnum.OrderComplete);
                if (!changeStatus)
                {
                    return;
                }

                IsCompleteSelected = true;
                IsIncompleteSelected = false;
                CanSign = GetCanSign();
                IsNoteRequired = GetIsNoteRequired();
            });

            SetIncompleteCommand = new Command(async () =>
            {
                bool changeStatus = await ChangeStatusAsync(OrderStatusEnum.OrderIncomplete);
                if (!changeStatus)
                {
                    return;
                }

                IsCompleteSelected = false;
                IsIncompleteSelected = true;
                CanSign = GetCanSign();
                IsNoteRequired = GetIsNoteRequired();
            });

          AddNoteCommand = new Command(async () =>
           {
                IsBusy = true;
                // IsBusy is cleared inside the using block after the push completes, and the
                // loading handle is released when the block exits.
                using (NorbeVelApp.LoadingService.GetLoadingHandle())
                {
                    await NorbeVelApp.Navigation.PushAsync(new DisclaimerNotePage(_order));
                    IsBusy = false;
                }
          });

          SignCommand = new Command(async () =>
          {
                IsBusy = true;
                using (NorbeVelApp.LoadingService.GetLoadingHandle())
                {
                    // The signature page gets the order id, not the loaded order object.
                    await NorbeVelApp.Navigation.PushAsync(new SignaturePage(_id, ""));
                    IsBusy = false;
                }
          });

        }

        public ICommand SetDamagedCommand { get; set; }

        public ICommand SetUndamagedCommand { get; set; }

        public ICommand SetCompleteCommand { get; set; }

        public ICommand SetIncompleteCommand { get; set; }

        public ICommand AddNoteCommand { get; set; }

        public ICommand SignCommand { get; set; }



        public bool IsDamagedSelected
        {
            get => _isDamagedSelected;

            set
            {
                _isDamagedSelected = value;
                OnPropertyChanged(() => IsDamagedSelected);
            }
        }

        public bool IsUndamagedSelected
        {
            get => _isUndamagedSelected;

            set
            {
                _isUndamagedSelected = value;
                OnPropertyChanged(() => IsUndamagedSelected);
            }
        }

        public bool IsCompleteSelected
        {
            get => _isCompleteSelected;

            set
            {
                _isCompleteSelected = value;
                OnPropertyChanged(() => IsCompleteSelected);
            }
        }

        public bool IsIncompleteSelected
        {
            get => _isIncompleteSelected;

            set
            {
                _isIncompleteSelected = value;
                OnPropertyChanged(() => IsIncompleteSelected);
            }
        }

        public bool CanSign
        {
            get => _canSign;

            set
            {
                _canSign = value;
                OnPropertyChanged(() => CanSign);
            }
        }

        public bool IsNoteRequired
        {
            get => _isNoteRequired;

            set
            {
                _isNoteRequired = value;
                OnPropertyChanged(nameof(IsNoteRequired));
            }
        }

        public string DisclaimerText
        {
            get => _disclaimerText;

            set 
            { 
                _disclaimerText = value; 
                OnPropertyChanged(nameof(DisclaimerText));
            } 
        }




        /// <summary>
        /// A note is needed when either negative answer is chosen; for example, undamaged plus
        /// incomplete gives true.
        /// </summary>
        private bool GetIsNoteRequired()
        {
            return IsDamagedSelected || IsIncompleteSelected;
        }

        /// <summary>
        /// Signing needs both positive answers: undamaged and complete gives true, and any other
        /// combination, or a pair not yet chosen, gives false.
        /// </summary>
        private bool GetCanSign()
        {
            return IsUndamagedSelected && IsCompleteSelected;
        }

        private async Task GetOrderByIdAsync(int id)
        {
            _order = new OrderData();

            var response = await RestClient.GetOrderDetail(id);
            // A response without order data leaves an empty OrderData, so the later reads of
            // Disclaimer and the flags in OnLoad run on defaults.
            _order = response.OrderData ?? new OrderData();

            // A null, empty or whitespace disclaimer on the order falls back to the resource text.
            DisclaimerText = string.IsNullOrWhiteSpace(_order.Disclaimer) ? 
                NorbeVelAppsResources.DisclaimerText : _order.Disclaimer;

            OnLoad();
        }

        /// <summary>
        /// Returns true only for HTTP 200; any other status shows an error toast and returns false.
        /// The toasts are started without being awaited, and IsBusy is reset before returning on
        /// both paths.
        /// </summary>
        private async Task<bool> ChangeStatusAsync(OrderStatusEnum status)
        {
            bool success = false;
            IsBusy = true;

            using (NorbeVelApp.LoadingService.GetLoadingHandle())
            {
                // The position is read without throwing; without a fix the status is still sent,
                // with 0,0.
                var position = await App.GeolocationService.GetPositionAsync(false).UnwrapOrDefaultAsync();
                var response = await RestClient.UpdateOrderStatus(_id, status, position?.Latitude ?? 0.0, position?.Longitude ?? 0.0, " ");
                if (response.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    NorbeVelApp.Toasts.ShowToastAsync(NorbeVelAppsResources.UpdateSuccessfull, NorbeVel.Mobile.Core.Infrastructure.Notifications.NotificationType.Success);
                    success = true;
                }
                else
                {
                    NorbeVelApp.Toasts.ShowToastAsync(NorbeVelAppsResources.Update_failed, NorbeVel.Mobile.Core.Infrastructure.Notifications.NotificationType.Error);
                }
                IsBusy = false;
                return success;
            }
        }

        /// <summary>
        /// The signature check comes first, so a signed order shows only that message even if its
        /// disclaimer was also answered. Only toasts are shown here; no flag or command state
        /// changes.
        /// </summary>
        protected void OnLoad()
        {
            if (_order.IsSignatureEntered)
            {
                NorbeVelApp.Toasts.ShowToastAsync(NorbeVelAppsResources.OrderHasSignatureMessage, NorbeVel.Mobile.Core.Infrastructure.Notifications.NotificationType.Success);
                return;
            }
            if(_order.IsDisclaimerAgreed ||_order.IsDisclaimerRefused)
            {
                NorbeVelApp.Toasts.ShowToastAsync(NorbeVelAppsResources.DisclaimerPreviouslyUpdatedMessage, NorbeVel.Mobile.Core.Infrastructure.Notifications.NotificationType.Success);
                return;
            }
        }





        public bool IsInitialized { get; private set; }





        /// <summary>
        /// Loads the order and then forces CanSign to false whatever was set before. IsInitialized
        /// becomes true only after the load finishes; if the load throws, it stays false. The
        /// method always returns true.
        /// </summary>
        public async Task<bool> InitializeAsync(CancellationToken cancellationToken)
        {
            await GetOrderByIdAsync(_id);

            CanSign = false;
            IsInitialized = true;

            return true;
        }
    }
}
