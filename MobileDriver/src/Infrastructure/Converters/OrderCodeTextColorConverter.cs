/*
 * Chooses text color from a selection flag: white when selected and black otherwise, for one-way
 * bindings.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace MobileDriver.Infrastructure.Converters
{
    public class OrderCodeTextColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The value must be a boxed bool, so a null binding source makes this cast throw.
            var isSelected = (bool)value;
            return isSelected ? Color.White : Color.Black;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
