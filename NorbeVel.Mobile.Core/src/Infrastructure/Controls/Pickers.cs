using Xamarin.Forms;

namespace NorbeVel.Mobile.Core.Infrastructure.Controls
{
    /// <summary>
    /// A picker filled through ItemsSource and SelectedItem bindings. The selected item is the
    /// chosen row's item (its shown text without an ItemsSource), and a bound value selects the
    /// row showing the same text.
    /// </summary>
    public class BindablePicker : Picker
    {
        public new static readonly BindableProperty SelectedItemProperty =
            BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(BindablePicker), null, BindingMode.TwoWay,
                propertyChanged: (bindable, oldValue, newValue) =>
                    ((BindablePicker)bindable).SelectedIndex = ((BindablePicker)bindable).Items.IndexOf(newValue?.ToString()));

        public new object SelectedItem
        {
            get => GetValue(SelectedItemProperty);
            set => SetValue(SelectedItemProperty, value);
        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            if (propertyName == SelectedIndexProperty.PropertyName)
            {
                SelectedItem = SelectedIndex < 0 ? null : ItemsSource != null ? ItemsSource[SelectedIndex] : Items[SelectedIndex];
            }
        }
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
