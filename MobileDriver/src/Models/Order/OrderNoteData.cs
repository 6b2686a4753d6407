/*
 * One note on an order, with its type text and an alert flag.
 */
namespace MobileDriver.Models.Order
{
    public class OrderNoteData
    {
        public int OrderNoteId { get; set; }

        public bool HasNoteAlert { get; set; }

        public string OrderNoteType { get; set; }

        public string OrderNote { get; set; }
    }
}
