/*
 * Builds the page from its markup, sets EnabledMenuSwipe to false, and binds it to a new
 * DisclaimerViewModel created from the given id.
 */
using NorbeVel.Mobile.Core.Infrastructure.Converters;
using NorbeVel.Mobile.Core.Resources;
using MobileDriver.Pages.Base;
using MobileDriver.ViewModels;
using Xamarin.Forms;

namespace MobileDriver.Pages
{
	public partial class DisclaimerPage : BaseContentPage
	{
		public DisclaimerPage(int id)
		{
			InitializeComponent();

			EnabledMenuSwipe = false;
			BindingContext = new DisclaimerViewModel(id);
		}
	}
}
