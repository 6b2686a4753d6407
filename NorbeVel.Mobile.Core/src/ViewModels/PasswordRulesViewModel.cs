/*
 * Backs a screen with a single action that pushes the password change page. It passes on the same
 * success callback and API client, so the change flow can report back to whoever opened this
 * screen.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using NorbeVel.Mobile.Core.Infrastructure.Navigation;
using NorbeVel.Mobile.Core.Pages;
using NorbeVel.Mobile.Core.Services.Http;
using Xamarin.Forms;

namespace NorbeVel.Mobile.Core.ViewModels
{
    public class PasswordRulesViewModel : BaseCoreViewModel
    {
        private readonly INavigation _navigation;
        private readonly Func<Task> _onSuccessfulChange;
        private readonly ApiClient _client;
        private ICommand _proceedCommand;

        public PasswordRulesViewModel(
            INavigation navigation,
            Func<Task> onSuccessfulChange,
            ApiClient client)
        {
            _navigation = navigation;
            _onSuccessfulChange = onSuccessfulChange;
            _client = client;

            // Uses the constructor parameters rather than the stored fields, which hold the same
            // values, and the navigation push is not awaited.
            ProceedCommand = new Command(() => { _navigation.PushAsync(new PasswordChangePage(onSuccessfulChange, client)); });
        }

        public ICommand ProceedCommand
        {
            get => _proceedCommand;
            set
            {
                _proceedCommand = value;
                OnPropertyChanged();
            }
        }
    }
}
