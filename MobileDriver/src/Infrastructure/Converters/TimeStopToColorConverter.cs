/*
 * Maps a time-stop flag to a background Color, matching the IsTimeStop shade used by
 * DeliveryTimeStatusToColorConverter.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace MobileDriver.Infrastructure.Converters
{
    public class TimeStopToColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var isTimeStop = (bool)value;
            // False gives eight-digit hex with alpha 00, so non-time-stop rows stay fully
            // transparent.
            return Color.FromHex(isTimeStop? "#cafcfc" : "#00000000");
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
