/*
 * Order status codes 0 to 17. Each carries an EnumMember string that serializers honouring the
 * attribute write instead of the member name. IMobileRestClient.UpdateOrderStatus takes values of
 * this type.
 */
using System.Runtime.Serialization;

namespace MobileDriver.Models.Enums
{
    internal enum OrderStatusEnum
    {
        [EnumMember(Value = "Out For Delivery")]
        OutForDelivery = 0,

        [EnumMember(Value = "Arrival Called")]
        ArrivalCalled = 1,

        [EnumMember(Value = "Arrival Call Bypassed")]
        ArrivalCallBypassed = 2,

        [EnumMember(Value = "Disclaimer Agreed")]
        DisclaimerAgreed = 3,

        [EnumMember(Value = "Disclaimer Refused")]
        DisclaimerRefused = 4,

        [EnumMember(Value = "Signature Entered")]
        SignatureEntered = 5,

        [EnumMember(Value = "Failed Order")]
        FailedOrder = 6,

        [EnumMember(Value = "Out For Delivery All From Warehouse")]
        OutForDeliveryAllFromWarehouse = 7,

        [EnumMember(Value = "Photo Sent")]
        PhotoSent = 8,

        /// <summary>
        /// Unlike the other members, its string has no spaces and is identical to the member name.
        /// </summary>
        [EnumMember(Value = "ProofOfDeliverySubmitted")]
        ProofOfDeliverySubmitted = 9,

        [EnumMember(Value = "Exchange Received")]
        ExchangeReceived = 10,

        [EnumMember(Value = "Delivery Arrived")]
        DeliveryArrived = 11,

        /// <summary>
        /// The string Collect Return differs from the member name ReturnCollected, so renaming the
        /// member does not change its serialized form.
        /// </summary>
        [EnumMember(Value = "Collect Return")]
        ReturnCollected = 12,

        [EnumMember(Value = "Order Incomplete")]
        OrderIncomplete = 13,

        [EnumMember(Value = "Order Complete")]
        OrderComplete = 14,

        [EnumMember(Value = "Order Damaged")]
        OrderDamaged = 15,

        [EnumMember(Value = "Order Undamaged")]
        OrderUndamaged = 16,

        [EnumMember(Value = "Customer Note")]
        CustomerNote = 17
    }
}
