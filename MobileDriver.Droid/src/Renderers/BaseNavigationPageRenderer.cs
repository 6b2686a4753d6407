/*
 * Replaces the renderer for every NavigationPage and, after each element property change, reads
 * the base renderer's private toolbar through reflection so it can put the app logo on it.
 */
using System.ComponentModel;
using System.Reflection;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Support.V7.Widget;
using MobileDriver.Droid.Renderers;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android.AppCompat;

[assembly:ExportRenderer(typeof(NavigationPage),typeof(BaseNavigationPageRenderer))]
namespace MobileDriver.Droid.Renderers
{
    public class BaseNavigationPageRenderer : NavigationPageRenderer
    {
        public BaseNavigationPageRenderer(Context context):base(context)
        {
            
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            // This is null when the private field is absent or the toolbar has not been created
            // yet, and the early return then skips the logo.
            var toolbar = (Toolbar)typeof(NavigationPageRenderer).GetField("_toolbar", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(this);

            if (toolbar == null) return;

            toolbar.SetLogo(Resource.Drawable.lmp_icon);
        }
    }
}
