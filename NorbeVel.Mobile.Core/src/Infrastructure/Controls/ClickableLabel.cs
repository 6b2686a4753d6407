/*
 * Makes a Label respond to taps by attaching a TapGestureRecognizer whose command is bound to the
 * label's own Command property.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace NorbeVel.Mobile.Core.Infrastructure.Controls
{
    /// <summary>
    /// A label that runs Command when tapped.
    /// </summary>
    public class ClickableLabel : Label
    {
        public static readonly BindableProperty CommandProperty =
            BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(ClickableLabel));

        public ClickableLabel()
        {
            var tap = new TapGestureRecognizer();
            // The binding's source is the label itself, not its BindingContext, so a Command set
            // or bound later still reaches the recognizer.
            tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(nameof(Command), source: this));
            GestureRecognizers.Add(tap);
        }

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }
    }
}
