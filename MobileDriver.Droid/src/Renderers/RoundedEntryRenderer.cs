/*
 * Gives the native text box of every Entry the rounded filled drawable as its background, once the
 * base renderer has created that box.
 */
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using MobileDriver.Droid.Renderers;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly:ExportRenderer(typeof(Entry),typeof(RoundedEntryRenderer))]
namespace MobileDriver.Droid.Renderers
{
    public class RoundedEntryRenderer : EntryRenderer
    {
        protected override void OnElementChanged(ElementChangedEventArgs<Entry> e)
        {
            base.OnElementChanged(e);

            if (Control != null)
            {
                Control.SetBackgroundResource(Resource.Drawable.entry_rounded_filled);
            }
        }
    }
}
