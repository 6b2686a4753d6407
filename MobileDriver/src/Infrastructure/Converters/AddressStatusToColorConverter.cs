/*
 * Maps an address status enum value to a background Color for one-way XAML bindings. Statuses
 * without their own shade fall back to a fully transparent color rather than failing.
 */
using System;
using System.Globalization;
using MobileDriver.Models;
using MobileDriver.Models.Enums;
using Xamarin.Forms;

namespace MobileDriver.Infrastructure.Converters
{
    class AddressStatusToColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The bound value must be a boxed AddressStatusEnum, because the unboxing cast throws
            // on null or any other type.
            var addressStatus = (AddressStatusEnum)value;
            string colorStr;
            switch (addressStatus)
            {
                case AddressStatusEnum.FailedGeocodeLocation:
                    colorStr = "#fedcc0";
                    break;
                case AddressStatusEnum.ApproxGeocodeLocation:
                    colorStr = "#fdfec0";
                    break;
                case AddressStatusEnum.IsBusinessAddress:
                    colorStr = "#d5fce2";
                    break;
                default:
                    // Color.FromHex reads eight hex digits as alpha first, so alpha 00 gives a
                    // fully transparent color for every unlisted status.
                    colorStr = "#00000000";
                    break;
            }
            return Color.FromHex(colorStr);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only source-to-view bindings are supported, so a two-way binding that writes back
            // would throw here.
            throw new NotImplementedException();
        }
    }
}
