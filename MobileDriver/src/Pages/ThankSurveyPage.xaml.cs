using MobileDriver.Pages.Base;
using MobileDriver.ViewModels;
using Xamarin.Forms.Xaml;

namespace MobileDriver.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ThankSurveyPage : BaseContentPage
    {
        public ThankSurveyPage(SurveyViewModel surveyViewModel)
        {
            InitializeComponent();
            EnabledMenuSwipe = false;
            // Shares the survey's view model, whose Orders and Proof of Delivery commands the
            // buttons run.
            BindingContext = surveyViewModel;
        }
    }
}
