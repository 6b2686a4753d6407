/*
 * One row of an order's package pieces: piece and package ids, codes and quantity, a hold flag,
 * plus RowType text and a RowID number.
 */
namespace MobileDriver.Models.Order
{
    public class OrderPackagePieceData
    {
        public string PieceName { get; set; }

        public string PieceCode { get; set; }

        public int PieceID { get; set; }

        public int PieceQuantity { get; set; }

        public bool IsHoldPackage { get; set; }

        public string PackageCode { get; set; }

        public int PackageID { get; set; }
        public string RowType { get; set; }
        public int RowID { get; set; }
    }
}
