/*
 * One exception reason: id, name and two out-for-delivery requirement flags.
 */
namespace MobileDriver.Models.ServerResponse
{
    public class ExceptionModel
    {
        public string ExceptionId { get; set; }
        public string ExceptionName { get; set; }
        public bool IsOutForDeliveryRequired { get; set; }
        public bool IsOutForDeliveryRequiredReturn { get; set; }
    }
}
