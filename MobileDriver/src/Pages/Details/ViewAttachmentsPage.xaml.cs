using MobileDriver.Models.Order;
using MobileDriver.Pages.Base;
using MobileDriver.ViewModels.Details;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MobileDriver.Pages.Details
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ViewAttachmentsPage : BaseContentPage
    {
        private readonly AttachmentListViewModel _viewModel;

        public ViewAttachmentsPage(int id)
        {
            InitializeComponent();
            EnabledMenuSwipe = false;
            // id selects the service order whose attachments are listed.
            _viewModel = new AttachmentListViewModel(id);
            BindingContext = _viewModel;
            // Zero padding lets rows span the full width.
            Padding = new Thickness(0, 0, 0, 0);
        }

        /// <summary>
        /// A tapped row opens its attachment's link outside the app.
        /// </summary>
        private void OnAttachmentTapped(object sender, ItemTappedEventArgs e)
        {
            _viewModel.ShowAttachment((OrderAttachmentData)e.Item);
        }
    }
}
