using Xamarin.Forms;

namespace MobileDriver.Pages.Base
{
    /// <summary>
    /// Base of the app's pages. EnabledMenuSwipe tells whether the menu may be swiped open over
    /// the page; the pages of an order's steps turn it off.
    /// </summary>
    public class BaseContentPage : ContentPage
    {
        public bool EnabledMenuSwipe { get; set; } = true;
    }
}
