/*
 * Builds a compiled-XAML page whose bindings target a PasswordRulesViewModel created from the
 * caller's navigation, success callback and API client.
 */
using NorbeVel.Mobile.Core.Services.Http;
using NorbeVel.Mobile.Core.ViewModels;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorbeVel.Mobile.Core.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PasswordRulesPage : ContentPage
    {
        public PasswordRulesPage(INavigation navigation, Func<Task> onSuccessfulChange, ApiClient client)
        {
            // Set before InitializeComponent, so the XAML's bindings resolve against this view
            // model from the start.
            BindingContext = new PasswordRulesViewModel(navigation, onSuccessfulChange, client);
            InitializeComponent();
        }
    }
}
