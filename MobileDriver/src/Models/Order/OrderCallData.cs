/*
 * One call logged for an order: id, result code text and note.
 */
namespace MobileDriver.Models.Order
{
    public class OrderCallData
    {
        public int CallId { get; set; }

        public string CallResultCode { get; set; }

        public string CallNote { get; set; }
    }
}
