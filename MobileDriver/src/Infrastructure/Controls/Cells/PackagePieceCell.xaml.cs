/*
 * Defines a Xamarin.Forms list cell whose layout comes from XAML compiled at build time.
 */
using Xamarin.Forms.Xaml;

namespace MobileDriver.Infrastructure.Controls.Cells {
    [global::Xamarin.Forms.Xaml.XamlCompilation(global::Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class PackagePieceCell : global::Xamarin.Forms.ViewCell {

        public PackagePieceCell() {
            // Builds the cell's XAML-defined controls, so they exist only after this call.
            InitializeComponent();
        }
    }
}
