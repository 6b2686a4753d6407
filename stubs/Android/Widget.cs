// Stands in for Android's widgets, graphics, media and location classes that part 003 names: toasts
// go to the phone's screen, permission checks to the grants kept on the phone, each media player
// holds one of the audio mixer's tracks until released; the view classes only hold what the
// renderers set on them.
using Android.Content;
using Android.Content.PM;

namespace Android.Widget
{
    public enum ToastLength
    {
        Short,
        Long
    }

    public sealed class Toast : Java.Lang.Object
    {
        string _text;

        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast { _text = text };

        public void Show() => Handset.Toasts.Add(_text);
    }

    public class TextView : Views.View
    {
        public Graphics.Color TextColor { get; private set; }
        public Graphics.Color HintTextColor { get; private set; }
        public Views.GravityFlags Gravity { get; set; }

        public void SetTextColor(Graphics.Color color) => TextColor = color;
        public void SetHintTextColor(Graphics.Color color) => HintTextColor = color;
    }

    public class EditText : TextView
    {
    }

    public class Switch : TextView
    {
        public bool Checked { get; set; }
        public Graphics.Drawables.Drawable TrackDrawable { get; } = new Graphics.Drawables.Drawable();
        public Graphics.Drawables.Drawable ThumbDrawable { get; } = new Graphics.Drawables.Drawable();
        public int ThumbResource { get; private set; }

        public void SetThumbResource(int resid) => ThumbResource = resid;
    }
}

namespace Android.Views
{
    [System.Flags]
    public enum GravityFlags
    {
        CenterHorizontal = 1,
        CenterVertical = 16
    }

    public class View : Java.Lang.Object
    {
        public int BackgroundResource { get; private set; }

        public void SetBackgroundResource(int resid) => BackgroundResource = resid;
    }
}

namespace Android.Graphics
{
    public struct Color
    {
        public Color(int argb) => Argb = argb;

        public int Argb { get; }

        public static Color White => new Color(unchecked((int) 0xFFFFFFFF));
    }

    public static class PorterDuff
    {
        public enum Mode
        {
            SrcAtop = 9,
            Multiply = 13
        }
    }
}

namespace Android.Graphics.Drawables
{
    public class Drawable : Java.Lang.Object
    {
        public Color? ColorFilter { get; private set; }

        public void SetColorFilter(Color color, PorterDuff.Mode mode) => ColorFilter = color;
    }
}

namespace Android.Media
{
    public sealed class MediaPlayer : Java.Lang.Object
    {
        // The audio mixer takes at most 32 tracks; each player holds one until it is released.
        const int MaxTracks = 32;
        static int _held;
        bool _released;

        /// <summary>The raw resource playing; the text phone has no speaker.</summary>
        public int Resource { get; private set; }
        public bool IsPlaying { get; private set; }

        public event System.EventHandler Completion;

        /// <summary>Null, as on Android, when the player cannot be made: no track is free.</summary>
        public static MediaPlayer Create(Context context, int resid)
        {
            if (_held == MaxTracks)
                return null;
            _held++;
            return new MediaPlayer { Resource = resid };
        }

        /// <summary>With no speaker the sound ends at once; its completion comes from the main thread's queue.</summary>
        public void Start()
        {
            IsPlaying = true;
            OS.Looper.MainLooper.Post(() =>
            {
                IsPlaying = false;
                Completion?.Invoke(this, System.EventArgs.Empty);
            });
        }

        public void Release()
        {
            if (!_released)
                _held--;
            _released = true;
            IsPlaying = false;
        }

        /// <summary>The players' tracks go with the app's process.</summary>
        internal static void ReleaseAll() => _held = 0;
    }
}

namespace Android.Locations
{
    /// <summary>The phone's location service; positions are read through Xamarin.Essentials.</summary>
    public sealed class LocationManager : Java.Lang.Object
    {
    }
}

namespace Android.Support.V4.Content
{
    public static class ContextCompat
    {
        public static Permission CheckSelfPermission(Context context, string permission) =>
            Handset.IsGranted(permission) ? Permission.Granted : Permission.Denied;
    }
}

namespace Android.Support.V7.Widget
{
    public class Toolbar : Views.View
    {
        public int Logo { get; private set; }

        public void SetLogo(int resId) => Logo = resId;
    }
}
