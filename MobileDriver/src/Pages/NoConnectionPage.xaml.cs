/*
 * Shows a page whose XAML bindings resolve against its own newly created view model, with the
 * navigation bar's back button hidden.
 */
using MobileDriver.ViewModels;
using Xamarin.Forms;

namespace MobileDriver.Pages
{
    public partial class NoConnectionPage : ContentPage
    {
        readonly NoConnectionViewModel _model = new NoConnectionViewModel();

        public NoConnectionPage()
        {
            InitializeComponent();

            BindingContext = _model;

            NavigationPage.SetHasBackButton(this, false);
        }
    }
}
