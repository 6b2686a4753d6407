/*
 * Loads the main menu page's XAML and binds the page to a new view model.
 */
using MobileDriver.ViewModels;
using NorbeVel.Mobile.Core.ViewModels;
using Xamarin.Forms;
using static LanguageExt.Prelude;

namespace MobileDriver.Pages
{
	public partial class MainMenuPage : NavigationMenuPage
	{
		private readonly MainMenuViewModel _viewModel;

		public MainMenuPage()
		{
			InitializeComponent();

			_viewModel = new MainMenuViewModel();

			// Bindings declared in the XAML resolve against this view model.
			BindingContext = _viewModel;
		}
    }
}
