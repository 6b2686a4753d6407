/*
 * Login page whose view binds to one LoginViewModel instance that it owns.
 */
using MobileDriver.ViewModels;

namespace MobileDriver.Pages
{
    public partial class LoginPage : NavigationLoginMenuPage
    {
        private readonly LoginViewModel _model = new LoginViewModel();

        public LoginPage()
        {
            InitializeComponent();
            BindingContext = _model;
        }

        /// <summary>
        /// Blanks the credentials on that bound model, not on the page's controls.
        /// </summary>
        public void ClearFields()
        {
            _model.Username = string.Empty;
            _model.Password = string.Empty;
        }
    }
}
