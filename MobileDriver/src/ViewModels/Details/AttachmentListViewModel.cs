/*
 * Fetches the attachments of one order when the view model is initialized and opens a chosen
 * attachment's link with the device. InitializeAsync runs the request, and the response's data
 * replaces the Attachments collection in one step.
 */
using NorbeVel.Mobile.Core.Infrastructure.Navigation;
using MobileDriver.Infrastructure.Controls.Cells;
using MobileDriver.Models.Order;
using MobileDriver.Models.ServerResponse;
using MobileDriver.Services;
using MobileDriver.ViewModels.Base;
using System;
using System.Collections.ObjectModel;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace MobileDriver.ViewModels.Details
{
    public class AttachmentListViewModel : BaseViewModel, IInitializationRequiringViewModel
    {
        /// <summary>
        /// Order id given at construction; it is used only when InitializeAsync fetches the
        /// attachments.
        /// </summary>
        private readonly int _id;

        public string Title => "Attachments";

        public AttachmentListViewModel(int id)
        {
            _id = id;
        }

        /// <summary>
        /// A new template is built on every read of the property.
        /// </summary>
        public DataTemplate Cell => new DataTemplate(typeof(AttachmentCell));
        public ObservableCollection<OrderAttachmentData> Attachments { get; set; }

        public void ShowAttachment(OrderAttachmentData attachment)
        {
            // The Uri constructor throws if Link is not a valid absolute address, before the
            // device is asked to open it.
            Device.OpenUri(new Uri(attachment.Link));
        }

        private async Task GetAttachmentsByOrderIdAsync(int id)
        {
            var response = await HttpProvider.RestClient.GetOrderAttachments(id);
            ProcessServerResponse(response.StatusCode, () =>
            {
                // The collection is replaced as a whole, and the auto-property setter raises no
                // change notice, so the next line must notify the bindings.
                Attachments = new ObservableCollection<OrderAttachmentData>(response.Data);
                this.OnPropertyChanged(() => Attachments);
            });
        }

        public bool IsInitialized { get; private set; }
        public async Task<bool> InitializeAsync(CancellationToken cancellationToken)
        {
            await GetAttachmentsByOrderIdAsync(_id);
            // Set only after the fetch has finished; the method then always reports success.
            IsInitialized = true;
            return true;
        }
    }
}
