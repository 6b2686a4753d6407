/*
 * Builds the password change screen by passing the success callback and API client to a new view
 * model, which becomes the page's binding context.
 */
using NorbeVel.Mobile.Core.Resources;
using NorbeVel.Mobile.Core.Services.Http;
using NorbeVel.Mobile.Core.ViewModels;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorbeVel.Mobile.Core.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PasswordChangePage : ContentPage
    {
        private readonly PasswordChangeViewModel _viewModel;

        public PasswordChangePage(Func<Task> onSuccessfulChange, ApiClient client)
        {
            InitializeComponent();
            _viewModel = new PasswordChangeViewModel(onSuccessfulChange, client);
            // Set after InitializeComponent so the elements created from the XAML already exist
            // and bind to this view model.
            BindingContext = _viewModel;
        }
    }
}
