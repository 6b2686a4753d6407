/*
 * Code-behind for a list cell whose layout is defined in XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MobileDriver.Infrastructure.Controls.Cells
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ItemCell : ViewCell
	{
		public ItemCell()
		{
			// Builds the XAML-declared views; they are unavailable before this runs.
			InitializeComponent();
		}
		
	}
}
