using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using MobileDriver.Pages;
using NorbeVel.Mobile.Core;
using NorbeVel.Mobile.Core.Infrastructure.Notifications;
using NorbeVel.Mobile.Core.Resources;
using NorbeVel.Mobile.Core.ViewModels;
using Plugin.Media;
using Plugin.Media.Abstractions;

namespace MobileDriver.ViewModels.Base
{
    /// <summary>
    /// Base of the app's view models: the busy flag and change notification of BaseCoreViewModel,
    /// and one handling of the server's replies for all of them.
    /// </summary>
    public class BaseViewModel : BaseCoreViewModel
    {
        /// <summary>
        /// OK runs onSuccess. No connection, the 408 or 503 MobileRestClient reports when the
        /// server cannot be reached, opens the no-connection page; any other status shows the
        /// server-error toast and runs onFailure.
        /// </summary>
        protected void ProcessServerResponse(HttpStatusCode statusCode, Action onSuccess, Action onFailure = null)
        {
            if (statusCode == HttpStatusCode.OK)
            {
                onSuccess();
            }
            else if (!IsNoConnection(statusCode))
            {
                NorbeVelApp.Toasts.ShowToastAsync(NorbeVelAppsResources.ServerErrorPleaseTryMessage, NotificationType.Error);
                onFailure?.Invoke();
            }
        }

        /// <summary>
        /// ProcessServerResponse for asynchronous actions, which it awaits.
        /// </summary>
        protected async Task ProcessServerResponseAsync(HttpStatusCode statusCode, Func<Task> onSuccess, Func<Task> onFailure = null)
        {
            if (statusCode == HttpStatusCode.OK)
            {
                await onSuccess();
            }
            else if (!IsNoConnection(statusCode))
            {
                NorbeVelApp.Toasts.ShowToastAsync(NorbeVelAppsResources.ServerErrorPleaseTryMessage, NotificationType.Error);
                if (onFailure != null)
                {
                    await onFailure();
                }
            }
        }

        /// <summary>
        /// A photo from the phone's camera, as FailedViewModel takes one; null when there is no
        /// camera (with its message) or the driver took none.
        /// </summary>
        protected static async Task<MediaFile> TakePhotoAsync()
        {
            await CrossMedia.Current.Initialize();

            if (!CrossMedia.Current.IsCameraAvailable || !CrossMedia.Current.IsTakePhotoSupported)
            {
                NorbeVelApp.Toasts.ShowToastAsync(NorbeVelAppsResources.NoCamerasAvailableMessage);
                return null;
            }

            return await CrossMedia.Current.TakePhotoAsync(new StoreCameraMediaOptions
            {
                CompressionQuality = 92,
                PhotoSize = PhotoSize.Medium,
            });
        }

        /// <summary>
        /// The bytes of a photo that TakePhotoAsync gave, as they are uploaded.
        /// </summary>
        protected static async Task<byte[]> ReadPhotoAsync(MediaFile photo)
        {
            using (var stream = photo.GetStream())
            using (var memory = new MemoryStream())
            {
                await stream.CopyToAsync(memory);
                return memory.ToArray();
            }
        }

        /// <summary>
        /// Opens the no-connection page for 408 and 503, unless it is already the page shown, as
        /// when several requests fail together.
        /// </summary>
        private static bool IsNoConnection(HttpStatusCode statusCode)
        {
            if (statusCode != HttpStatusCode.RequestTimeout && statusCode != HttpStatusCode.ServiceUnavailable)
            {
                return false;
            }

            if (!(NorbeVelApp.Navigation.NavigationStack.LastOrDefault() is NoConnectionPage))
            {
                NorbeVelApp.Navigation.PushAsync(new NoConnectionPage());
            }
            return true;
        }
    }
}
