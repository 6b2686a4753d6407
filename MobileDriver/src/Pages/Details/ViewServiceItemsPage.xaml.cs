/*
 * Builds the assembly items page of one service order: menu swipe off, the id handed straight to
 * its view model, no padding.
 */
using MobileDriver.Pages.Base;
using MobileDriver.ViewModels.Details;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MobileDriver.Pages.Details
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ViewServiceItemsPage : BaseContentPage
    {
        public ViewServiceItemsPage(int id)
        {
            InitializeComponent();
            EnabledMenuSwipe = false;
            // id selects the service order whose assembly items are listed.
            BindingContext = new ServiceItemsViewModel(id);
            // Zero on every side, so the list reaches the page edges.
            Padding = new Thickness(0, 0, 0, 0);
        }
    }
}
