/*
 * Backs the screen shown when there is no connection; its one command sends the user back to the
 * login page.
 */
using NorbeVel.Mobile.Core;
using NorbeVel.Mobile.Core.Infrastructure.Environment;
using NorbeVel.Mobile.Core.Infrastructure.Notifications;
using NorbeVel.Mobile.Core.Services;
using MobileDriver.Infrastructure.Helpers;
using MobileDriver.ViewModels.Base;
using System.Windows.Input;
using Xamarin.Forms;

namespace MobileDriver.ViewModels
{
    public class NoConnectionViewModel : BaseViewModel
    {

        #region Private members

        private ICommand _goToLoginCommand;

        #endregion

        #region Public properties

        /// <summary>
        /// Created on first read and reused; GoToLogin starts SetLoginPageAsync without awaiting
        /// it.
        /// </summary>
        public ICommand GoToLoginCommand =>
            _goToLoginCommand ?? (_goToLoginCommand = new Command(GoToLogin));

        #endregion
        #region Constructor

        public NoConnectionViewModel()
        {

        }

        #endregion

        #region Private members

        private void GoToLogin()
        {
            NavigationHelper.SetLoginPageAsync();
        }

        #endregion
    }
}
