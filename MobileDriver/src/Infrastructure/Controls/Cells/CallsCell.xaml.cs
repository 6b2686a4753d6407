/*
 * A list cell whose content comes entirely from its paired XAML markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MobileDriver.Infrastructure.Controls.Cells
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class CallsCell : ViewCell
	{
		public CallsCell ()
		{
			// Builds the views declared in XAML.
			InitializeComponent ();
		}
	}
}
