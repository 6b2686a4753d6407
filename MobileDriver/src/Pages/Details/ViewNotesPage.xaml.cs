/*
 * Builds one order's notes page: menu swipe off, the id handed straight to ViewNotesViewModel,
 * which loads the notes when initialized.
 */
using MobileDriver.Pages.Base;
using MobileDriver.ViewModels.Details;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MobileDriver.Pages.Details
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ViewNotesPage : BaseContentPage
    {
        public ViewNotesPage(int id)
        {
            InitializeComponent();
            EnabledMenuSwipe = false;
            // id selects the order whose notes are listed.
            BindingContext = new ViewNotesViewModel(id);
            // Zero on every side, so the list reaches the page edges.
            Padding = new Thickness(0, 0, 0, 0);
        }
    }
}
