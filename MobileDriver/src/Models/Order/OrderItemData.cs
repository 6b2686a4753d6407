/*
 * One line item of an order: codes, name, source, container and stock location, plus three
 * separate quantity counts and an active flag.
 */
namespace MobileDriver.Models.Order
{
    public class OrderItemData
    {
        public int OrderItemId { get; set; }

        public string ItemCode { get; set; }

        public string ItemName { get; set; }

        public int PackageQuantity { get; set; }

        public int ItemQuantity { get; set; }

        public int LineItemQuantity { get; set; }

        public string ItemSource { get; set; }

        public int ContainerNumber { get; set; }

        public string StockLocationCode { get; set; }

        public bool IsActive { get; set; }
    }
}
