/*
 * Picks a background Color for an order code from its OrderStatus. It uses the same
 * empty-string-then-transparent pattern as FullNameColorConverter, so unmapped statuses render
 * with no fill.
 */
using System;
using System.Globalization;
using MobileDriver.ViewModels;
using Newtonsoft.Json;
using Xamarin.Forms;

namespace MobileDriver.Infrastructure.Converters
{
    public class OrderCodeColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The unboxing cast needs a boxed OrderStatus, and null or another enum type throws
            // here.
            var orderStatus = (OrderStatus)value;
            var colorCode = string.Empty;
            // There is no default branch, so any status outside these five keeps the empty code.
            switch (orderStatus)
            {
                case OrderStatus.Active:
                    colorCode = "#28a4c9";
                    break;
                case OrderStatus.CustomerSigned:
                    colorCode = "#cff9bd";
                    break;
                case OrderStatus.Failed:
                    colorCode = "#f9d8bd";
                    break;
                case OrderStatus.Cancelled:
                    colorCode = "#cccccc";
                    break;
                case OrderStatus.PhotoProofSent:
                    colorCode = "#ccffee";
                    break;
            }

            // If colorCode is still empty, Color.Transparent is returned and FromHex is never
            // called.
            return (!string.IsNullOrEmpty(colorCode)) ? Color.FromHex(colorCode) : Color.Transparent;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
