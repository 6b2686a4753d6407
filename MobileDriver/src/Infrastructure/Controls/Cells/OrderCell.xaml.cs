/*
 * Defines a list view cell whose layout comes entirely from its XAML, compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MobileDriver.Infrastructure.Controls.Cells
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OrderCell : ViewCell
    {
        public OrderCell()
        {
            // Builds the XAML-declared views; they cannot be reached before this call.
            InitializeComponent();
        }
    }
}
