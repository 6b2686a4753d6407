using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using MobileDriver.ViewModels;
using MobileDriver.ViewModels.Base;
using NorbeVel.Mobile.Core;
using MobileDriver.Pages.Base;

namespace MobileDriver.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DetailsPage : BaseContentPage
    {
        private readonly BaseViewModel _viewModel;

        public DetailsPage(int id)
        {
            InitializeComponent();
            EnabledMenuSwipe = false;

            // The id chooses which job the view model shows.
            _viewModel = new DetailsViewModel(id);
            BindingContext = _viewModel;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Added on every appearance, so it relies on OnDisappearing clearing the toolbar
            // first.
            ToolbarItems.Add(new ToolbarItem("Help", "help.png", new Action(async () =>
            {
                await NorbeVelApp.Navigation.PushAsync(new HelpPage());
            })));
        }
        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // Pairs with the Add in OnAppearing; without clearing, each return to this page would
            // add another Help button.
            ToolbarItems.Clear();
        }
    }
}
