/*
 * Styles the native control behind every Picker once its element is attached, with white text and
 * hint, a rounded filled background, and text centered on both axes.
 */
using Android.Content;
using Android.Graphics;
using Android.Media;
using Android.Runtime;
using Android.Views;
using MobileDriver.Droid.Renderers;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(Picker), typeof(BindablePickerRenderer))]
namespace MobileDriver.Droid.Renderers
{
    public class BindablePickerRenderer : PickerRenderer
    {
        protected override void OnElementChanged(ElementChangedEventArgs<Picker> e)
        {
            base.OnElementChanged(e);

            // Control stays null until the base renderer has created the native view, so the
            // styling waits for it.
            if (Control != null)
            {
                Control.SetTextColor(Android.Graphics.Color.White);
                Control.SetBackgroundResource(Resource.Drawable.entry_rounded_filled);
                Control.SetHintTextColor(Android.Graphics.Color.White);
                Control.Gravity = GravityFlags.CenterVertical | GravityFlags.CenterHorizontal;
            }
        }
    }
}
