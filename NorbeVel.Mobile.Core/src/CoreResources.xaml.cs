/*
 * Resource dictionary whose entries come from compiled companion XAML, loaded when constructed.
 */
using System.ComponentModel.Design;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.Internals;

namespace NorbeVel.Mobile.Core
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class CoreResources : ResourceDictionary
	{
		public CoreResources ()
		{
			// Fills this dictionary from the XAML; without this call it stays empty.
			this.InitializeComponent ();
		}
	}
}
