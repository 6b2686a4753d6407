/*
 * Gives failed-delivery reason codes 31 to 38 display strings through EnumMember. Serializers that
 * honour that attribute write these strings instead of the lowercase member names.
 */
using System.Runtime.Serialization;

namespace MobileDriver.Models.Enums
{
    internal enum FailedDeliveryReasonEnum
    {
        /// <summary>
        /// Numbering starts at 31, not 0, so default(FailedDeliveryReasonEnum) is 0 and matches no
        /// member.
        /// </summary>
        [EnumMember(Value = "Not At Home")]
        notathome = 31,

        [EnumMember(Value = "Attempted Could Not Deliver")]
        attemptedcouldnotdeliver = 32,

        [EnumMember(Value = "Cancelled While Driver Enroute")]
        cancelledwhiledriverenroute = 33,

        [EnumMember(Value = "Not Loaded At Store")]
        notloadedatstore = 34,

        [EnumMember(Value = "Warehouse Failure")]
        warehousefailure = 35,

        [EnumMember(Value = "Not Ready For Pickup At Store")]
        notreadyforpickupatstore = 36,

        [EnumMember(Value = "No Driver Or Truck Available")]
        nodriverortruckavailable = 37,

        [EnumMember(Value = "Customer Refused Delivery")]
        customerrefuseddelivery = 38
    }
}
