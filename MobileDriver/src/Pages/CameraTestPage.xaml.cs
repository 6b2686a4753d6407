/*
 * Displays one supplied image on a page.
 */
using Plugin.Media.Abstractions;
using MobileDriver.Pages.Base;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace MobileDriver.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CameraTestPage : BaseContentPage
    {
        public CameraTestPage(ImageSource source)
        {
            // Builds the XAML layout first, so that the image element exists before its source is
            // set.
            InitializeComponent();
            image.Source =source;
        }
    }


}
