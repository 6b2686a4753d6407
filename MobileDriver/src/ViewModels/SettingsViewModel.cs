/*
 * Lets the user switch the app between the PROD and SANDBOX modes. The constructor fills in the
 * choices and the current mode. SaveCommand parses the chosen name, sets the environment mode and
 * returns to the login page.
 */
using NorbeVel.Mobile.Core;
using NorbeVel.Mobile.Core.Infrastructure.Environment;
using NorbeVel.Mobile.Core.Infrastructure.Helpers;
using NorbeVel.Mobile.Core.Infrastructure.Notifications;
using NorbeVel.Mobile.Core.Services;
using NorbeVel.Mobile.Core.Services.Contracts;
using MobileDriver.Infrastructure.Helpers;
using MobileDriver.ViewModels.Base;
using System;
using System.Collections.Generic;

namespace MobileDriver.ViewModels
{
    public class SettingsViewModel : BaseViewModel
    {

        #region Fields

        private List<AppMode> _modes;
        private string _selectedMode;
        #endregion

        #region Public properties

        public List<AppMode> Modes
        {
            get => _modes;
            set
            {
                _modes = value;
                OnPropertyChanged(nameof(Modes));
            }
        }

        /// <summary>
        /// Holds the mode as a name string, the form produced by ToString in the constructor and
        /// read back by EnumParser.
        /// </summary>
        public string SelectedMode
        {
            get => _selectedMode;
            set
            {
                _selectedMode = value;
                OnPropertyChanged(nameof(SelectedMode));
            }
        }

        /// <summary>
        /// A new command is built on every read, and its parameter is ignored.
        /// </summary>
        public System.Windows.Input.ICommand SaveCommand
        {
            get
            {
                return new Xamarin.Forms.Command<object>(async _ =>
                {
                    var appMode = new EnumParser<AppMode>(SelectedMode).Parse();

                    NorbeVelApp.Environment.SetMode((AppMode)appMode);

                    // The stored login page is cleared before navigating, so the page held from
                    // before the mode change is not kept.
                    NavigationHelper.LoginPage = null;

                    GoToLogin();
                });
            }
        }

        #endregion

        #region Constractors

        public SettingsViewModel()
        {
            Modes = new List<AppMode> { AppMode.PROD, AppMode.SANDBOX };
            SelectedMode = NorbeVelApp.Environment.Mode.ToString();
        }

        #endregion


        #region Private

        private void GoToLogin()
        {
            NavigationHelper.SetLoginPageAsync();
        }

        #endregion


    }
}
