/*
 * A Xamarin.Forms list cell whose layout comes from XAML compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MobileDriver.Infrastructure.Controls.Cells
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ServiceItemCell : ViewCell
    {
        public ServiceItemCell()
        {
            // Loads the XAML-defined layout; without this call the cell shows no view.
            InitializeComponent();
        }
    }
}
