/*
 * Builds a page bound to a FailedViewModel created for the given id, with menu swiping disabled.
 */
using MobileDriver.ViewModels.Details;
using Xamarin.Forms.Xaml;

namespace MobileDriver.Pages.Details
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FailDeliveryPage
    {
        public FailDeliveryPage(int id)
        {
            // Runs first so the XAML elements exist before the binding context is assigned.
            InitializeComponent();

            EnabledMenuSwipe = false;

            BindingContext = new FailedViewModel(id);
        }
    }
}
