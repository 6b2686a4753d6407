/*
 * Shows the packages for one id: the constructor loads the XAML layout, turns off menu swipe,
 * binds a view model built from that id, and removes padding.
 */
using NorbeVel.Mobile.Core.Resources;
using MobileDriver.Pages.Base;
using MobileDriver.ViewModels.Details;
using Xamarin.Forms;

namespace MobileDriver.Pages.Details
{
    public partial class ViewPackagesPage : BaseContentPage
    {
        public ViewPackagesPage(int id)
        {
            InitializeComponent();
            EnabledMenuSwipe = false;
            BindingContext = new ViewPackagesViewModel(id);
            Padding = new Thickness(0, 0, 0, 0);
        }
    }
}
