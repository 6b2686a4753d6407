/*
 * Colors the native switch behind each CustomSwitch. The track takes the element's on or off color
 * and is retinted on every toggle, and the thumb gets either a named drawable or a color tint. All
 * setup runs once, when a new element is first attached on JellyBean or later. The cached element
 * is what the toggle handler reads.
 */
using Android.App;
using Android.Content;
using Android.OS;
using MobileDriver.Droid.Renderers;
using System;
using System.Linq;
using System.Reflection;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Color = Android.Graphics.Color;
using Switch = Android.Widget.Switch;
using NorbeVel.Mobile.Core.Infrastructure.Controls;
using Android.Widget;
using Android.Graphics;

[assembly: ExportRenderer(typeof(CustomSwitch),typeof(CustomSwitchRenderer))]
namespace MobileDriver.Droid.Renderers
{
    public class CustomSwitchRenderer : SwitchRenderer
    {
        CustomSwitch view;
        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.Switch> e)
        {
            base.OnElementChanged(e);
            // A first attachment has no old element, and a later element swap skips all of the
            // setup here.
            if (e.OldElement == null && e.NewElement != null)
            {
                view = (CustomSwitch)Element;
                if (Build.VERSION.SdkInt >= BuildVersionCodes.JellyBean)  //Jelly Bean and higher versions
                {
                    if (Control != null)
                    {
                        if (Control.Checked)
                        {
                            // SrcAtop paints the color over the track's opaque pixels, replacing
                            // their own color.
                            Control.TrackDrawable.SetColorFilter(view.SwitchOnColor.ToAndroid(), PorterDuff.Mode.SrcAtop);
                        }
                        else
                        {
                            Control.TrackDrawable.SetColorFilter(view.SwitchOffColor.ToAndroid(), PorterDuff.Mode.SrcAtop);
                        }

                        Element.Toggled += (object sender, ToggledEventArgs args) =>
                         {
                             OnCheckedChange();
                         };

                        UpdateSwitchThumbImage(view);
                    }
                }
            }
        }

        private void UpdateSwitchThumbImage(CustomSwitch view)
        { 
            if(!string.IsNullOrEmpty(view.SwitchThumbImage))
            {
                // The name is written back without its extension, so thumb.png becomes thumb, and
                // it must match a field on Resource.Drawable. Replace removes these substrings
                // anywhere in the name.
                view.SwitchThumbImage = view.SwitchThumbImage.Replace(".jpg", "").Replace(".png", ""); // Remove '.png' and '.jpg' from the string
                int resourceID = (int)typeof(Resource.Drawable).GetField(view.SwitchThumbImage).GetValue(null);
                Control.SetThumbResource(resourceID);
            }
            else
            {
                // Multiply keeps the thumb's shading and darkens it by the thumb color.
                Control.ThumbDrawable.SetColorFilter(view.SwitchThumbColor.ToAndroid(),PorterDuff.Mode.Multiply);

            }
        }

        void OnCheckedChange()
        {
            if (Control.Checked)
            {
                Control.TrackDrawable.SetColorFilter(view.SwitchOnColor.ToAndroid(), PorterDuff.Mode.SrcAtop);
            }
            else
            {
                Control.TrackDrawable.SetColorFilter(view.SwitchOffColor.ToAndroid(), PorterDuff.Mode.SrcAtop);
            }
        }
    }
}
