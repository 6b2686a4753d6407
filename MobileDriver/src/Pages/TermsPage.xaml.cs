using MobileDriver.Pages.Base;
using MobileDriver.ViewModels;
using Xamarin.Forms.Xaml;

namespace MobileDriver.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TermsPage : BaseContentPage
    {
        public TermsPage()
        {
            InitializeComponent();
            EnabledMenuSwipe = false;
            // The agree button runs the view model's command, which saves the agreement and opens
            // the menu.
            BindingContext = new TermsViewModel();
        }
    }
}
