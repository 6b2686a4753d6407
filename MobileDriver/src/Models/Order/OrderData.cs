/*
 * Holds everything known about one order as a flat set of public settable properties: ids and
 * codes, destination and source contact details, addresses and coordinates, package totals, the
 * delivery window and a long run of status flags. No member validates or derives anything, so any
 * rule linking two values lives in the code that fills or reads the object.
 */
namespace MobileDriver.Models.Order
{
    public class OrderData
    {
        public int OrderId { get; set; }

        /// <summary>
        /// Plain ints: when never assigned, these and the other int ids stay 0, which a caller
        /// cannot tell apart from a real id of 0.
        /// </summary>
        public int PreviousOrderId { get; set; }

        public int NextOrderId { get; set; }

        public string OrderCode { get; set; }

        public string ReferenceCode { get; set; }

        public int UserId { get; set; }

        public string OrderTypeName { get; set; }

        public string DestinationFirstName { get; set; }

        public string DestinationLastName { get; set; }

        public string DestinationCompany { get; set; }

        public string DestinationAddress1 { get; set; }

        public string DestinationAddress2 { get; set; }

        public string DestinationCity { get; set; }

        public string DestinationPhone { get; set; }

        public string DestinationMobilePhone { get; set; }

        public string DestinationHomePhone { get; set; }

        public string DestinationWorkPhone { get; set; }

        public string DestinationStateProvCode { get; set; }

        public string DestinationPostalCode { get; set; }

        public string DestinationCountryCode { get; set; }

        /// <summary>
        /// Coordinates default to 0.0 when never set; the HasApprox flags below sit beside the
        /// points and do not change them.
        /// </summary>
        public double DestinationLongitude { get; set; }

        public double DestinationLatitude { get; set; }

        public bool HasApproxDestinationPoint { get; set; }

        public bool HasApproxSourcePoint { get; set; }

        public bool IsBusinessDeliveryAddress { get; set; }

        public bool HasDeliveryAlert { get; set; }

        public int TotalPackages { get; set; }

        public int TotalItems { get; set; }

        public int TotalWeightInPounds { get; set; }

        public string TotalWeightMeasurementSystemName { get; set; }

        public string TimezoneCode { get; set; }

        /// <summary>
        /// The date and all four time values are kept as strings, so nothing is parsed here and a
        /// caller has to parse them itself.
        /// </summary>
        public string DeliveryDate { get; set; }

        public string DeliveryStartTime { get; set; }

        public string DeliveryEndTime { get; set; }

        public string DelayedDeliveryStartTime { get; set; }

        public string DelayedDeliveryEndTime { get; set; }

        public bool IsTimeStop { get; set; }

        public string ServiceType { get; set; }

        public int StopNumber { get; set; }

        public string SourceFirstName { get; set; }

        public string SourceLastName { get; set; }

        public string SourceCompany { get; set; }

        public string SourceAddress1 { get; set; }

        public string SourceAddress2 { get; set; }

        public string SourceCity { get; set; }

        public string SourceStateProvCode { get; set; }

        public string SourcePostalCode { get; set; }

        public string SourceCountryCode { get; set; }

        public string SourcePhone { get; set; }

        public double SourceLongitude { get; set; }

        public double SourceLatitude { get; set; }

        public string SignerName { get; set; }

        public string SourceAddressType { get; set; }

        /// <summary>
        /// Each status flag is independent; nothing here stops pairs such as IsDisclaimerAgreed and
        /// IsDisclaimerRefused, or IsArrivalCalled and IsArrivalCallBypassed, from both being true
        /// at once.
        /// </summary>
        public bool IsCheckedOut { get; set; }

        public bool IsOutForDelivery { get; set; }

        public bool IsArrivalCalled { get; set; }

        public bool IsArrivalCallBypassed { get; set; }

        public bool IsDisclaimerAgreed { get; set; }

        public bool IsDisclaimerRefused { get; set; }

        public bool IsDeliveryArrived { get; set; }

        public bool IsSignatureEntered { get; set; }

        public bool IsProofOfDeliverySubmitted { get; set; }

        public bool IsSurveyCompleted { get; set; }

        public bool IsFailedOrder { get; set; }

        public bool IsCancelled { get; set; }

        public bool IsRated { get; set; }

        public bool IsExchange { get; set; }

        public bool IsReturn { get; set; }

        public bool IsExchangeReturn { get; set; }

        public bool IsMerge { get; set; }

        public bool IsReturnedToStore { get; set; }

        public bool IsReturnedToWarehouse { get; set; }

        public bool IsReturnCollected { get; set; }

        public bool IsReturnToVendorCompleted { get; set; }

        public bool IsOrderIncomplete { get; set; }

        public bool IsOrderDamaged { get; set; }

        public bool UseSurvey { get; set; }

        /// <summary>
        /// Disclaimer text as a plain string, kept apart from the agreed and refused flags above.
        /// </summary>
        public string Disclaimer { get; set; }
    }
}
