/*
 * _photo is the one piece of shared state: ShowPhotoAsync sets it, Clear drops it and UploadAsync
 * reads it. ShowPhotoAsync and Clear each set PictureSource, IsPictureVisible and
 * IsUploadButtonEnabled together, so the preview and the Upload button stay in step with _photo.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using NorbeVel.Mobile.Core;
using NorbeVel.Mobile.Core.Infrastructure.Extensions;
using NorbeVel.Mobile.Core.Infrastructure.Notifications;
using NorbeVel.Mobile.Core.Resources;
using MobileDriver.Pages;
using MobileDriver.Services;
using MobileDriver.ViewModels.Base;
using Plugin.Media;
using Plugin.Media.Abstractions;
using Xamarin.Forms;

namespace MobileDriver.ViewModels
{
    /// <summary>
    /// Proof of delivery: a photo taken with the camera is uploaded for the order with the device
    /// position; the driver then returns to the orders or to the order.
    /// </summary>
    public class SubmitProofViewModel : BaseViewModel
    {
        private readonly int _id;
        /// <summary>
        /// Passed unchanged to EnterProofOfDelivery along with the photo.
        /// </summary>
        private readonly string _customerName;
        private MediaFile _photo;
        private ImageSource _pictureSource;
        private bool _isPictureVisible;
        private bool _isUploadButtonEnabled;

        public SubmitProofViewModel(int id, string customerName)
        {
            _id = id;
            _customerName = customerName;
        }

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
        /// Upload is offered only while a photo is held.
        /// </summary>
        public bool IsUploadButtonEnabled
        {
            get => _isUploadButtonEnabled;
            set
            {
                _isUploadButtonEnabled = value;
                OnPropertyChanged(nameof(IsUploadButtonEnabled));
            }
        }

        /// <summary>
        /// Every command property builds a new Command on each read.
        /// </summary>
        public ICommand TakePhoto => new Command(async () => await ShowPhotoAsync());

        public ICommand ClearPhoto => new Command(Clear);

        public ICommand Upload => new Command(async () => await UploadAsync(), () => !IsBusy);

        public ICommand GoOrders => new Command(async () =>
        {
            // Popping to the root first keeps the orders page from stacking over the proof page;
            // DateTime.Now lists today's orders.
            await NorbeVelApp.Navigation.PopToRootAsync();
            await NorbeVelApp.Navigation.PushAsync(new ViewOrdersPage(DateTime.Now));
        });

        public ICommand GoOrder => new Command(async () =>
        {
            await NorbeVelApp.Navigation.PopToRootAsync();
            await NorbeVelApp.Navigation.PushAsync(new DetailsPage(_id));
        });

        private async Task ShowPhotoAsync()
        {
            // Null when there is no camera or no photo was taken; the earlier photo, if any, is
            // then kept.
            var file = await TakePhotoAsync();

            if (file == null)
            {
                return;
            }

            _photo = file;
            // The factory opens a new stream each time the image is drawn, so _photo must still
            // hold the file then.
            PictureSource = ImageSource.FromStream(() => _photo.GetStream());
            IsPictureVisible = true;
            IsUploadButtonEnabled = true;
        }

        private void Clear()
        {
            // PictureSource is cleared along with _photo, since its stream factory reads _photo.
            _photo = null;
            PictureSource = null;
            IsPictureVisible = false;
            IsUploadButtonEnabled = false;
        }

        private async Task UploadAsync()
        {
            if (_photo == null)
            {
                return;
            }

            // Set before the loading handle is taken, so Upload's CanExecute reports false for the
            // whole upload.
            IsBusy = true;
            using (NorbeVelApp.LoadingService.GetLoadingHandle())
            {
                // The whole photo is read into memory before the position is fetched.
                var proof = await ReadPhotoAsync(_photo);

                var position = await App.GeolocationService.GetPositionAsync(false).UnwrapOrDefaultAsync();
                // With no position, latitude and longitude are both sent as 0.0.
                var response = await HttpProvider.RestClient.EnterProofOfDelivery(_id, _customerName,
                    position?.Latitude ?? 0.0, position?.Longitude ?? 0.0, proof);

                // On a failed reply the photo is kept, so Upload can be pressed again without a
                // new picture.
                ProcessServerResponse(response.StatusCode, () =>
                {
                    NorbeVelApp.Toasts.ShowToastAsync(NorbeVelAppsResources.UpdateSuccessfull, NotificationType.Success);
                    // Cleared so that another picture can be taken and uploaded.
                    Clear();
                });
            }
            // Lowered only after the loading handle is disposed.
            IsBusy = false;
        }
    }
}
