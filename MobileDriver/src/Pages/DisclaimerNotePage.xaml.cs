/*
 * Shows a disclaimer note for one order by binding the XAML page to a view model built from the
 * passed-in order data.
 */
using MobileDriver.ViewModels;
using MobileDriver.Models.Order;
using MobileDriver.Pages.Base;
using Xamarin.Forms.Xaml;

namespace MobileDriver.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DisclaimerNotePage : BaseContentPage
    {
        public DisclaimerNotePage(OrderData orderData)
        {
            InitializeComponent();
            BindingContext = new DisclaimerNoteViewModel(orderData);
        }
    }
}
