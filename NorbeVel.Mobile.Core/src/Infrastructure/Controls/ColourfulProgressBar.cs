/*
 * Declares the four order-count kinds and a ProgressBar that recolours itself whenever its Type
 * bindable property changes, using the static ColorOf mapping.
 */
using Xamarin.Forms;

namespace NorbeVel.Mobile.Core.Infrastructure.Controls
{
    /// <summary>
    /// Which order count a ColourfulProgressBar shows.
    /// </summary>
    public enum ColourfulProgressBarType
    {
        Total,
        NotLoaded,
        Late,
        Complete
    }

    /// <summary>
    /// A progress bar coloured by its Type: total blue, not loaded orange, late red, complete green.
    /// </summary>
    public class ColourfulProgressBar : ProgressBar
    {
        public static readonly BindableProperty TypeProperty =
            BindableProperty.Create(nameof(Type), typeof(ColourfulProgressBarType), typeof(ColourfulProgressBar),
                ColourfulProgressBarType.Total, propertyChanged: (bindable, _, type) =>
                    ((ColourfulProgressBar)bindable).ProgressColor = ColorOf((ColourfulProgressBarType)type));

        public ColourfulProgressBar()
        {
            // Bindable-property change callbacks do not run for the default value, so the
            // constructor applies the Total colour itself.
            ProgressColor = ColorOf(Type);
        }

        public ColourfulProgressBarType Type
        {
            get => (ColourfulProgressBarType)GetValue(TypeProperty);
            set => SetValue(TypeProperty, value);
        }

        private static Color ColorOf(ColourfulProgressBarType type)
        {
            switch (type)
            {
                case ColourfulProgressBarType.NotLoaded: return Color.FromHex("#F0AD4E");
                case ColourfulProgressBarType.Late: return Color.FromHex("#FF4444");
                case ColourfulProgressBarType.Complete: return Color.FromHex("#5CB85C");
                // Covers Total and any value cast to the enum outside the four named members; all
                // of them get the Total colour.
                default: return Color.FromHex("#2B6292");
            }
        }
    }
}
