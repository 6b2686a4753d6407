using Xamarin.Forms;

namespace NorbeVel.Mobile.Core.Infrastructure.Controls
{
    /// <summary>
    /// A button that shows whether it is the chosen one of a set: a selected button is outlined,
    /// the others are dimmed.
    /// </summary>
    public class SelectableButton : Button
    {
        public static readonly BindableProperty IsSelectedProperty =
            BindableProperty.Create(nameof(IsSelected), typeof(bool), typeof(SelectableButton), false,
                propertyChanged: (bindable, _, __) => ((SelectableButton)bindable).ShowSelection());

        public SelectableButton()
        {
            BorderColor = Color.Black;
            ShowSelection();
        }

        public bool IsSelected
        {
            get => (bool)GetValue(IsSelectedProperty);
            set => SetValue(IsSelectedProperty, value);
        }

        private void ShowSelection()
        {
            BorderWidth = IsSelected ? 3 : 0;
            Opacity = IsSelected ? 1 : 0.6;
        }
    }
}
