/*
 * Turns a delivery time status into a row background Color for one-way bindings. Ok is rendered
 * transparent, each other listed status gets its own hex shade, and any unlisted value fails
 * loudly.
 */
using System;
using MobileDriver.Models.Enums;
using Xamarin.Forms;
using System.Globalization;
using MobileDriver.Models;

namespace MobileDriver.Infrastructure.Converters
{
    public class DeliveryTimeStatusToColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The unboxing cast requires a boxed DeliveryTimeStatusEnum, and a null value throws
            // before the switch.
            var deliveryTimeStatus = (DeliveryTimeStatusEnum)value;
            string colorStr;
            switch (deliveryTimeStatus)
            {
                case DeliveryTimeStatusEnum.Ok:
                    // Alpha 00 in the eight-digit form makes Ok fully transparent, leaving the
                    // row's own background visible.
                    colorStr = "#00000000";
                    break;
                case DeliveryTimeStatusEnum.WithinDeliveryTime:
                    colorStr = "#cafcca";
                    break;
                case DeliveryTimeStatusEnum.DelayedDeliveryTime:
                    colorStr = "#fafcca";
                    break;
                case DeliveryTimeStatusEnum.PastDeliveryTime:
                    colorStr = "#fccaca";
                    break;
                case DeliveryTimeStatusEnum.PastDelayedDeliveryTime:
                    colorStr = "#cad4fc";
                    break;
                case DeliveryTimeStatusEnum.IsTimeStop:
                    // This is the same hex as TimeStopToColorConverter uses for true, so time
                    // stops look alike under either converter.
                    colorStr = "#cafcfc";
                    break;
                default:
                    // Unlike the address status converter, an unmapped value throws
                    // ArgumentException instead of falling back to transparent.
                    throw new ArgumentException();
            }
            return Color.FromHex(colorStr);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
