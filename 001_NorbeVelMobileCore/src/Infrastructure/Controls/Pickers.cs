using Xamarin.Forms;

namespace NorbeVel.Mobile.Core.Infrastructure.Controls
{
    /// <summary>
    /// A picker filled through ItemsSource and SelectedItem bindings.
    /// </summary>
    public class BindablePicker : Picker
    {
    }

    /// <summary>
    /// A picker whose first item is a prompt, drawn in FirstItemColor, and the rest in ItemsColor.
    /// </summary>
    public class InactiveFirstChoicePicker : BindablePicker
    {
        public static readonly BindableProperty FirstItemColorProperty =
            BindableProperty.Create(nameof(FirstItemColor), typeof(Color), typeof(InactiveFirstChoicePicker), Color.Gray);

        public static readonly BindableProperty ItemsColorProperty =
            BindableProperty.Create(nameof(ItemsColor), typeof(Color), typeof(InactiveFirstChoicePicker), Color.Default);

        public Color FirstItemColor
        {
            get => (Color)GetValue(FirstItemColorProperty);
            set => SetValue(FirstItemColorProperty, value);
        }

        public Color ItemsColor
        {
            get => (Color)GetValue(ItemsColorProperty);
            set => SetValue(ItemsColorProperty, value);
        }
    }
}
