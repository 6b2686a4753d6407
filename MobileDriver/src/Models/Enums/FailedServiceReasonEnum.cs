/*
 * Pairs codes 31 to 38 with the same EnumMember strings as FailedDeliveryReasonEnum; only the
 * member names differ, written in PascalCase here. Because the numbers match, a value converts
 * between the two types with an integer cast.
 */
using System.Runtime.Serialization;

namespace MobileDriver.Models.Enums
{
    internal enum FailedServiceReasonEnum
    {
        /// <summary>
        /// With no member at 0, a default or unset value of this type has no text form here.
        /// </summary>
        [EnumMember(Value = "Not At Home")]
        NotAtHome = 31,

        [EnumMember(Value = "Attempted Could Not Deliver")]
        AttemptedCouldNotDeliver = 32,

        [EnumMember(Value = "Cancelled While Driver Enroute")]
        CancelledWhileDriverEnroute = 33,

        [EnumMember(Value = "Not Loaded At Store")]
        NotLoadedAtStore = 34,

        [EnumMember(Value = "Warehouse Failure")]
        WarehouseFailure = 35,

        [EnumMember(Value = "Not Ready For Pickup At Store")]
        NotReadyForPickupAtStore = 36,

        [EnumMember(Value = "No Driver Or Truck Available")]
        NoDriverOrTruckAvailable = 37,

        [EnumMember(Value = "Customer Refused Delivery")]
        CustomerRefusedDelivery = 38
    }
}
