/*
 * Builds the settings screen from its compiled XAML and binds it to a view model that the page
 * creates and keeps itself.
 */
using MobileDriver.Pages.Base;
using MobileDriver.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MobileDriver.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SettingsPage : BaseContentPage
    {
        private readonly SettingsViewModel _settingsViewModel;

        public SettingsPage()
        {
            InitializeComponent();
            // Each page constructs its own view model instance, which becomes the binding source
            // for the XAML.
            _settingsViewModel = new SettingsViewModel();
            BindingContext = _settingsViewModel;
        }
    }
}
