/*
 * Gives an order's name area a background Color based on its OrderReturnStatus. Return, Exchange
 * and Merge each have a shade, and everything else is transparent.
 */
using System;
using System.Globalization;
using MobileDriver.ViewModels;
using Xamarin.Forms;

namespace MobileDriver.Infrastructure.Converters
{
    public class FullNameColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var orderReturnStatus = (OrderReturnStatus)value;
            // The empty string marks "no mapped shade" and is tested after the switch.
            var colorCode = string.Empty;

            switch (orderReturnStatus)
            {
                case OrderReturnStatus.Return:
                    colorCode = "#ffe1fa";
                    break;
                case OrderReturnStatus.Exchange:
                    colorCode = "#e6e0ff";
                    break;
                case OrderReturnStatus.Merge:
                    colorCode = "#e0f2ff";
                    break;
            }

            // Any status not matched above leaves colorCode empty and yields Color.Transparent
            // instead of calling FromHex with an empty string.
            return (!string.IsNullOrEmpty(colorCode)) ? Color.FromHex(colorCode) : Color.Transparent;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
