using System.Threading.Tasks;
using System.Windows.Input;
using NorbeVel.Mobile.Core;
using MobileDriver.Infrastructure.Helpers;
using MobileDriver.Services;
using MobileDriver.ViewModels.Base;
using Xamarin.Forms;

namespace MobileDriver.ViewModels
{
    /// <summary>
    /// Shown after login until the driver agrees to the terms; the agreement is saved on the
    /// server before the menu opens.
    /// </summary>
    public class TermsViewModel : BaseViewModel
    {
        private readonly Command _agreeCommand;

        public TermsViewModel()
        {
            _agreeCommand = new Command(async () => await AgreeAsync(), () => !IsBusy);
        }

        public ICommand AgreeCommand => _agreeCommand;

        private async Task AgreeAsync()
        {
            IsBusy = true;
            using (NorbeVelApp.LoadingService.GetLoadingHandle())
            {
                var response = await HttpProvider.RestClient.UpdateTermsAgreed(true);
                await ProcessServerResponseAsync(response.StatusCode, async () =>
                {
                    Settings.Instance.IsTermsAgreed = true;
                    await NavigationHelper.SetMenuPageAsync();
                });
            }
            IsBusy = false;
        }
    }
}
