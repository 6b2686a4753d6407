/*
 * Builds the page, turns off menu swiping and binds its XAML to a view model made from the given
 * id and customer name.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using MobileDriver.Pages.Base;
using MobileDriver.ViewModels;

namespace MobileDriver.Pages
{
    public partial class SubmitProofPage : BaseContentPage
    {
        private readonly SubmitProofViewModel _viewModel;

        public SubmitProofPage(int id, string customerName)
        {   
            InitializeComponent();
            EnabledMenuSwipe = false;
            _viewModel = new SubmitProofViewModel(id, customerName);
            // Set after InitializeComponent, so the loaded XAML's bindings resolve against this
            // view model.
            BindingContext = _viewModel;
        }
    }
}
