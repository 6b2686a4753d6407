using MobileDriver.Models.Order;
using MobileDriver.Pages.Base;
using MobileDriver.ViewModels;
using Xamarin.Forms.Xaml;

namespace MobileDriver.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SurveyPage : BaseContentPage
    {
        public SurveyPage(string customerName, OrderData orderData)
        {
            InitializeComponent();
            EnabledMenuSwipe = false;
            // The questions of the order's survey are loaded by the view model and shown one by
            // one.
            BindingContext = new SurveyViewModel(customerName, orderData);
        }
    }
}
