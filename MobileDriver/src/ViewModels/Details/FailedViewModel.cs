/*
 * Lets a driver mark an order's delivery as failed. It loads the order, builds a list of failure
 * reasons filtered by the order's state, optionally takes a photo, and sends the failure.
 * InitializeAsync must run first: InitAsync sets _order, which SetFailedReasonsAsync reads.
 * SetFailedReasonsAsync then fills DeliveryFaileds and exceptionsData, which Submit uses to turn
 * the picked text back into a reason id. Submit uploads the photo, then the failure with the note
 * and position, and finally resets navigation to the orders page.
 */
using System.Collections.Generic;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using NorbeVel.Mobile.Core;
using NorbeVel.Mobile.Core.Infrastructure.Extensions;
using NorbeVel.Mobile.Core.Infrastructure.Navigation;
using NorbeVel.Mobile.Core.Infrastructure.Notifications;
using NorbeVel.Mobile.Core.Resources;
using MobileDriver.Models.Order;
using MobileDriver.Models.ServerResponse;
using MobileDriver.Pages;
using MobileDriver.Services;
using MobileDriver.ViewModels.Base;
using Plugin.Media;
using Plugin.Media.Abstractions;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace MobileDriver.ViewModels.Details
{
    internal class FailedViewModel : BaseViewModel, IInitializationRequiringViewModel
    {
        #region Private Fields

        /// <summary>
        /// Photo from the last successful capture. Submit uploads it, ClearPhoto drops it, and the
        /// preview opens streams from it.
        /// </summary>
        private MediaFile _photo;
        private readonly int _id;
        private readonly Command _saveReasonCommand;
        private readonly Command _takePhotoCommand;
        private OrderData _order;
        private string _selectedFailedReason;
        private string _failedNote = string.Empty;
        private string _selectedItem = string.Empty;
        /// <summary>
        /// Full, unfiltered reason list from the server, kept so Submit can map the picked display
        /// text back to an ExceptionId.
        /// </summary>
        private List<ExceptionModel> exceptionsData;
        private ImageSource _pictureSource;
        private bool _isPictureVisible;
        private const string OFDRequiredText = " - OFD Required";
        private const string NotStoreSourceText = " - Not store source";

        #endregion

        public FailedViewModel(int id)
        {
            _id = id;
            // Both commands report they can run only while IsBusy is false; the predicate is
            // evaluated whenever CanExecute is queried.
            _takePhotoCommand = new Command(TakePhoto, () => !IsBusy);
            _saveReasonCommand = new Command(Submit, () => !IsBusy);
        }

        #region Public Properties

        public ImageSource PictureSource
        {
            get => _pictureSource;
            set
            {
                _pictureSource = value;
                OnPropertyChanged(nameof(PictureSource));
            }
        }

        public bool IsPictureVisible
        {
            get => _isPictureVisible;
            set
            {
                _isPictureVisible = value;
                OnPropertyChanged(nameof(IsPictureVisible));
            }
        }

        /// <summary>
        /// Resets the preview and the stored photo so Submit sends no photo. A new Command is built
        /// on each read of this property.
        /// </summary>
        public ICommand ClearPhoto => new Command(() =>
        {
            PictureSource = null;
            _photo = null;
            IsPictureVisible = false;
        });

        public ICommand TakePhotoCommand => _takePhotoCommand;

        public ICommand SaveReasonCommand => _saveReasonCommand;

        public string SelectedFailedReason
        {
            get => _selectedFailedReason;
            set
            {
                _selectedFailedReason = value;
                OnPropertyChanged(() => SelectedFailedReason);
            }
        }

        public string FailedNote
        {
            get => _failedNote;
            set
            {
                _failedNote = value;
                OnPropertyChanged(() => FailedNote);
            }
        }

        /// <summary>
        /// Display texts bound to the reason picker. SetFailedReasonsAsync fills it, and its
        /// filters decide which reasons appear.
        /// </summary>
        public List<string> DeliveryFaileds { get; set; }

        /// <summary>
        /// Text of the chosen reason. Submit compares it exactly with ExceptionName to find the id,
        /// so it must be an unchanged list entry.
        /// </summary>
        public string SelectedItem
        {
            get => _selectedItem;
            set
            {
                _selectedItem = value;
                OnPropertyChanged(() => SelectedItem);
            }
        }

        /// <summary>
        /// Raises no change notification itself; the view gets its value from the
        /// OnAllPropertiesChanged call at the end of InitAsync.
        /// </summary>
        public bool IsTakePhotoEnabled { set; get; }

        #endregion

        #region Commands

        /// <summary>
        /// async void because a Command runs it. The camera plugin is initialised on every call
        /// before availability is checked.
        /// </summary>
        private async void TakePhoto()
        {
            await CrossMedia.Current.Initialize();

            if (!CrossMedia.Current.IsCameraAvailable || !CrossMedia.Current.IsTakePhotoSupported)
            {
                NorbeVelApp.Toasts.ShowToastAsync(NorbeVelAppsResources.NoCamerasAvailableMessage);
                return;
            }

            var file = await CrossMedia.Current.TakePhotoAsync(new StoreCameraMediaOptions
            {
                CompressionQuality = 92,
                DefaultCamera = CameraDevice.Front,
                PhotoSize = PhotoSize.Medium,
            });

            // A null file means no photo was taken, which leaves any earlier photo and preview
            // unchanged.
            if (file == null)
            {
                return;
            }

            _photo = file;

            // The factory is called lazily and each call opens a new stream from _photo.
            // This means the field must still hold the file when the image is drawn.
            PictureSource = ImageSource.FromStream(() => _photo.GetStream());

            if (PictureSource != null)
            {
                IsPictureVisible = true;
            }
            else
            {
                IsPictureVisible = false;
            }
        }

        #endregion

        #region Server Requests

        /// <summary>
        /// Needs _order from InitAsync. On a non-OK status or an empty reason list, it shows an
        /// error and leaves the page, so DeliveryFaileds stays unset.
        /// </summary>
        private async Task SetFailedReasonsAsync()
        {
            var response = await HttpProvider.RestClient.GetFailedReasons(_id);
            if (response.StatusCode != HttpStatusCode.OK || response.Reasons.IsNullOrEmpty())
            {
                NorbeVelApp.Toasts.ShowToastAsync(NorbeVelAppsResources.ServerErrorPleaseTryMessage, NotificationType.Error);
                await NorbeVelApp.Navigation.PopAsync();
                return;
            }

            DeliveryFaileds = new List<string>();
            foreach (var failType in response.Reasons)
            {
                var textData = failType.ExceptionName;
                var failText = textData.ToLower();
                // When the order is not out for delivery, a reason flagged as needing that state
                // is skipped and never listed. Return orders check the return flag; other orders
                // check the plain flag.
                if (_order.IsOutForDelivery is false)
                {
                    if (_order.IsReturn && failType.IsOutForDeliveryRequiredReturn || _order.IsReturn is false && failType.IsOutForDeliveryRequired)
                    {
                        textData += OFDRequiredText;
                        continue;
                    }
                }

                // The two store-only reasons are compared in lower case. They are dropped for
                // every return order, and for other orders whose source type is not "store" in any
                // casing; for example, a non-return order from "Store" keeps them.
                if (_order.IsReturn && (failText is "not loaded at store" || failText is "not ready for pickup at store")
                    || _order.IsReturn is false && _order.SourceAddressType.ToLower() != "store" && (failText is "not loaded at store" || failText is "not ready for pickup at store"))
                {
                    textData += NotStoreSourceText;
                }
                else
                {
                    DeliveryFaileds.Add(textData);
                }
            }

            // Set after the list is built; OnAllPropertiesChanged then refreshes the picker bound
            // to DeliveryFaileds.
            exceptionsData = response.Reasons;
            OnAllPropertiesChanged();
        }

        /// <summary>
        /// _order is assigned only in the success callback. The second callback, which leaves the
        /// page, is handed to ProcessServerResponse for a failed response; _order then stays null,
        /// and InitializeAsync checks for that.
        /// </summary>
        private async Task InitAsync(int id)
        {
            var response = await HttpProvider.RestClient.GetOrderDetail(id);

            ProcessServerResponse(response.StatusCode,
                () =>
                {
                    _order = response.OrderData;

                    // A signed order gets an alert and has photos disabled; a previously failed
                    // order only gets an alert.
                    if (_order.IsSignatureEntered)
                    {
                        NorbeVelApp.Toasts.ShowToastAsync(NorbeVelAppsResources.OrderHasSignatureMessage, NotificationType.Alert);
                        IsTakePhotoEnabled = false;
                    }
                    else if (_order.IsFailedOrder)
                    {
                        NorbeVelApp.Toasts.ShowToastAsync(NorbeVelAppsResources.OrderHasFailedOrderMessage, NotificationType.Alert);
                        IsTakePhotoEnabled = true;
                    }
                    else
                    {
                        IsTakePhotoEnabled = true;
                    }
                },
                () => NorbeVelApp.Navigation.PopAsync()
            );

            OnAllPropertiesChanged();
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// A reason must be picked and must not carry the out-for-delivery suffix. After that, the
        /// photo (if any) is sent first and the failure second, both under one loading handle.
        /// </summary>
        private async void Submit()
        {
            if (string.IsNullOrEmpty(SelectedItem))
            {
                NorbeVelApp.Toasts.ShowToastAsync(NorbeVelAppsResources.PleaseSelectTheReasonFailedMessage, NotificationType.Error);
                return;
            }

            if (SelectedItem.Contains(OFDRequiredText))
            {
                NorbeVelApp.Toasts.ShowToastAsync(NorbeVelAppsResources.TheSelectedReasonIsInvalidPleaseUpdateMessage, NotificationType.Alert);
                return;
            }

            var selectedText = SelectedItem;
            // Stays "0" when no reason name matches the selection; if names repeat, the first
            // match wins.
            var exceptionId = "0";
            foreach (var exc in exceptionsData)
            {
                if (exc.ExceptionName == selectedText)
                {
                    exceptionId = exc.ExceptionId;

                    break;
                }
            }

            // The handle is disposed when the block exits, including the early return on a bad
            // photo stream.
            using (NorbeVelApp.LoadingService.GetLoadingHandle())
            {
                // Without a position fix, 0,0 is sent.
                var position = await App.GeolocationService.GetPositionAsync(false).UnwrapOrDefaultAsync();

                if (_photo != null)
                {
                    using (var stream = _photo.GetStream())
                    {
                        // An empty or unreadable photo stream returns here, so neither the photo
                        // nor the failure is sent.
                        if (stream == null || stream.Length is 0 || stream.CanRead is false)
                        {
                            return;
                        }

                        // The stream opened above serves only these checks; the bytes come from
                        // ReadPhotoAsync on the same file.
                        var photoBytes = await ReadPhotoAsync(_photo);

                        var image = DependencyService.Get<NorbeVel.Mobile.Core.Services.Contracts.IImageResizer>().ResizeImage(photoBytes, 450, 800);

                        var enterPhotoResponse = await HttpProvider.RestClient.EnterPhoto(_id, position?.Latitude ?? 0.0, position?.Longitude ?? 0.0, image);
                        // A failed photo upload only shows a toast; the failure request is still
                        // sent afterwards.
                        if (enterPhotoResponse.StatusCode != HttpStatusCode.OK)
                        {
                            NorbeVelApp.Toasts.ShowToastAsync(NorbeVelAppsResources.FailedToSentMessage, NotificationType.Error);
                        }
                    }
                }

                // An empty note is sent as a single space; any other value, null included, is
                // passed as it is.
                var response = await HttpProvider.RestClient.FailDelivery(_id, exceptionId, position?.Latitude ?? 0.0, position?.Longitude ?? 0.0, FailedNote == "" ? " " : FailedNote);
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    NorbeVelApp.Toasts.ShowToastAsync(NorbeVelAppsResources.FailedOrderHasBeenUpdatedMessage, NotificationType.Success);
                }
                else
                {
                    NorbeVelApp.Toasts.ShowToastAsync(NorbeVelAppsResources.Update_failed);
                }

                // Navigation resets to the root and opens today's orders whatever the failure
                // request returned.
                await NorbeVelApp.Navigation.PopToRootAsync(false);
                await NorbeVelApp.Navigation.PushAsync(new ViewOrdersPage(System.DateTime.Now));
            }
        }
        #endregion

        #region IInitializationRequiringViewModel
        public bool IsInitialized { get; set; }

        /// <summary>
        /// Order matters: SetFailedReasonsAsync reads _order, so a null order from InitAsync
        /// returns false before any reasons load. IsInitialized is still set if the reason request
        /// fails, because that method shows its error and returns without throwing.
        /// </summary>
        public async Task<bool> InitializeAsync(CancellationToken cancellationToken)
        {
            await InitAsync(_id);

            if (_order == null)
            {
                return false;
            }

            await SetFailedReasonsAsync();

            IsInitialized = true;

            return true;
        }

        #endregion
    }
}
